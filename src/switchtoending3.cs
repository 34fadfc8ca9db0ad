/*
 * Counts timer down each frame and, once it reaches zero, loads the scene "night change4".
 */
using UnityEngine;
public class switchtoending3 : MonoBehaviour
{
	public float timer = 5f;
	public virtual void Update()
	{
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			Application.LoadLevel("night change4");
		}
	}
	public virtual void Main()
	{
	}
}
