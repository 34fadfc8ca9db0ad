/*
 * On each frame the button is held, raycasts through the cursor and triggers any Door3 hit; only
 * the first object the ray meets is checked.
 */
using UnityEngine;

[System.Serializable]
public class InputHandler3 : MonoBehaviour
{
public void Update () {
	if(Input.GetMouseButton(0)){

	Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	RaycastHit hit;
	if (Physics.Raycast (ray.origin, ray.direction, out hit, Mathf.Infinity)) { 			
 
		Door3 door = hit.transform.GetComponent<Door3>();
		if (door) 
			door.PlayDoorAnim();
			}
		}
}
}
