/*
 * Counts timer down each frame and, once it reaches zero, loads the scene "night change".
 */
using UnityEngine;
public class switchscene : MonoBehaviour
{
	public static bool dick;
	public float timer = 5f;
	public virtual void Update()
	{
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			Application.LoadLevel("night change");
		}
	}
	public virtual void Main()
	{
	}
}
