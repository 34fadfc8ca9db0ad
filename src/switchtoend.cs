/*
 * Counts timer down each frame and, once it reaches zero, loads the scene "lose".
 */
using UnityEngine;
public class switchtoend : MonoBehaviour
{
	public float timer = 5f;
	public virtual void Update()
	{
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			Application.LoadLevel("lose");
		}
	}
	public virtual void Main()
	{
	}
}
