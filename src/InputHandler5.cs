/*
 * While the left mouse button is held, casts a ray each frame from the main camera through the
 * cursor and plays the animation of any Door5 it hits.
 */
using UnityEngine;
public class InputHandler5 : MonoBehaviour
{
	public virtual void Update()
	{
		if (Input.GetMouseButton(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo;
			if (Physics.Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity))
			{
				Door5 door = (Door5)hitInfo.transform.GetComponent(typeof(Door5));
				if (door)
				{
					door.PlayDoorAnim();
				}
			}
		}
	}
	public virtual void Main()
	{
	}
}
