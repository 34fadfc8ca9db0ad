/*
 * While the left mouse button is held, casts a ray each frame from the main camera through the
 * cursor and plays the animation of any Door4 it hits.
 */
using UnityEngine;
public class InputHandler4 : MonoBehaviour
{
	public virtual void Update()
	{
		if (Input.GetMouseButton(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo;
			if (Physics.Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity))
			{
				Door4 door = (Door4)hitInfo.transform.GetComponent(typeof(Door4));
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
