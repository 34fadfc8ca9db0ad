using UnityEngine;

// Objective4Trigger is responsible for destroying the target object if player moves 
// near it and gaining an objective it leading to disabling the rest objectives,
// at this scene activate objective4 bool.

[System.Serializable]
public class Objective4Trigger : MonoBehaviour {
	private ObjectiveManager objManager = null;
	
	public virtual void Start (){
		// Requires an object named Player that holds an ObjectiveManager by the time Start runs.
		objManager = GameObject.Find( "Player" ).GetComponent( typeof( ObjectiveManager ) ) as ObjectiveManager;
	}
	
	public void OnTriggerEnter (Collider Col){
		if(Col.tag == "Player"){
			// Destroy is deferred to the end of the frame, so the flag writes below still run.
			Destroy(gameObject);
			objManager.objective3 = false;
			objManager.objective1 = false;
			objManager.objective2 = false;
			// Only objective4 is left true, so ObjectiveManager draws only texture4.
			objManager.objective4 = true;
			objManager.objective5 = false;
		}
	}
}
