/*
 * Counts timer down each frame and, once it reaches zero, loads the scene "Menu 3D".
 */
using UnityEngine;
public class switchtoMenu : MonoBehaviour
{
	public float timer = 5f;
	public virtual void Update()
	{
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			Application.LoadLevel("Menu 3D");
		}
	}
	public virtual void Main()
	{
	}
}
