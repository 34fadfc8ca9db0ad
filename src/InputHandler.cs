/*
 * On every frame the left button is held, casts an unlimited ray from the main camera through the
 * cursor and animates any Door it hits.
 */
using UnityEngine;

[System.Serializable]
public class InputHandler : MonoBehaviour
{
public void Update () {
	if(Input.GetMouseButton(0)){

	Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	RaycastHit hit;
	if (Physics.Raycast (ray.origin, ray.direction, out hit, Mathf.Infinity)) { 			
 
		Door door = hit.transform.GetComponent<Door>();
		if (door) 
			door.PlayDoorAnim();
			}
		}
}
}
