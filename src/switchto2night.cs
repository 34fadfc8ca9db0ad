/*
 * Counts timer down each frame and, once it reaches zero, loads the scene "night2".
 */
using UnityEngine;
public class switchto2night : MonoBehaviour
{
	public float timer = 5f;
	public virtual void Update()
	{
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			Application.LoadLevel("night2");
		}
	}
	public virtual void Main()
	{
	}
}
