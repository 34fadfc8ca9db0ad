using UnityEngine;

// it detects any hit on the screen by the ray then begin the action.
// it checks if touch then apply ray otherwise don't.
[System.Serializable]
public class raycasthandler : MonoBehaviour {
	
	public virtual void Update (){
		//  is a touch was made?
		if((Input.touchCount > 0)){
			// This runs every frame while a finger is down and uses only the first touch. It needs
			// a camera tagged MainCamera.
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			// to shoot a ray.
			RaycastHit hit = new RaycastHit();
			if (Physics.Raycast(ray, out hit)) {
				// the name of the gameObject hit.
				Debug.Log(" You just hit " + hit.collider.gameObject.name);
				// looking for parts to destroy.
				if(hit.collider.tag == "Part"){
					// hit.transform may belong to the rigidbody's object rather than the
					// collider's object.
					Destroy(hit.transform.gameObject);
				}
			}
		}
	}
}
