/*
 * Counts timer down each frame and, once it reaches zero, loads the scene "dead".
 */
using UnityEngine;
public class switchdead : MonoBehaviour
{
	public float timer = 5f;
	public virtual void Update()
	{
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			Application.LoadLevel("dead");
		}
	}
	public virtual void Main()
	{
	}
}
