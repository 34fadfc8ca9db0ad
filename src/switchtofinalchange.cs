/*
 * Counts timer down each frame and, once it reaches zero, loads the scene "night change final".
 */
using UnityEngine;
public class switchtofinalchange : MonoBehaviour
{
	public float timer = 5f;
	public virtual void Update()
	{
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			Application.LoadLevel("night change final");
		}
	}
	public virtual void Main()
	{
	}
}
