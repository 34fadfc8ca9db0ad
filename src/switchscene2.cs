/*
 * Counts timer down each frame and, once it reaches zero, loads the scene "night change3".
 */
using UnityEngine;
public class switchscene2 : MonoBehaviour
{
	public float timer = 5f;
	public virtual void Update()
	{
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			Application.LoadLevel("night change3");
		}
	}
	public virtual void Main()
	{
	}
}
