using UnityEngine;

// Objective5 is responsible for destroying the target object if player moves 
// near it and gaining an objective it leading to disabling the rest objectives,
// at this scene activate objective5 bool.
// Also it activates the sound at the end.

[System.Serializable]
public class Objective5 : MonoBehaviour {
	private ObjectiveManager objManager = null;
	public GameObject  AudioD ;
	
	public virtual void Start (){
		objManager = GameObject.Find( "Player" ).GetComponent( typeof( ObjectiveManager ) ) as ObjectiveManager;
	}
	
	public void OnTriggerEnter (Collider Col){
		if(Col.tag == "Player"){
			// Destroy is deferred to the end of the frame, so the writes and activation below
			// still happen.
			Destroy(gameObject);
			objManager.objective5 = true;
			objManager.objective1 = false;
			objManager.objective2 = false;
			objManager.objective4 = false;
			objManager.objective3 = false;
			// AudioD must be set in the inspector. This script only ever switches it on.
			AudioD.active = true;
		}
	}
}
