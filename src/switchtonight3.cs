/*
 * Counts timer down each frame and, once it reaches zero, loads the scene "night3".
 */
using UnityEngine;
public class switchtonight3 : MonoBehaviour
{
	public float timer = 5f;
	public virtual void Update()
	{
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			Application.LoadLevel("night3");
		}
	}
	public virtual void Main()
	{
	}
}
