/*
 * Counts timer down from 5.5 by default and, at zero, loads the scene "chapter".
 */
using UnityEngine;
public class switchtonext : MonoBehaviour
{
	public float timer = 5.5f;
	public virtual void Update()
	{
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			Application.LoadLevel("chapter");
		}
	}
	public virtual void Main()
	{
	}
}
