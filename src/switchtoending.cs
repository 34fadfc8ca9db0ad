/*
 * Counts timer down each frame and, once it reaches zero, loads the scene "night2info".
 */
using UnityEngine;
public class switchtoending : MonoBehaviour
{
	public float timer = 5f;
	public virtual void Update()
	{
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			Application.LoadLevel("night2info");
		}
	}
	public virtual void Main()
	{
	}
}
