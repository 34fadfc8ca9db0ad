/*
 * Counts timer down each frame and, once it reaches zero, loads the scene "night4".
 */
using UnityEngine;
public class switchtonight4 : MonoBehaviour
{
	public float timer = 5f;
	public virtual void Update()
	{
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			Application.LoadLevel("night4");
		}
	}
	public virtual void Main()
	{
	}
}
