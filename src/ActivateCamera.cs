using UnityEngine;

// Demonstration for ActivateCamera script.
// Keep in mind that script should be attached to the camera that you want to active that's it.
[System.Serializable]
public class ActivateCamera : MonoBehaviour {
	
	public virtual void Start (){
		// Activate Camera.
		( gameObject.GetComponent( typeof( Camera ) ) as Camera ).enabled = true;
	}
}
