/*
 * Counts timer down each frame and, once it reaches zero, loads the scene "night4info".
 */
using UnityEngine;
public class switchto4info : MonoBehaviour
{
	public float timer = 5f;
	public virtual void Update()
	{
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			Application.LoadLevel("night4info");
		}
	}
	public virtual void Main()
	{
	}
}
