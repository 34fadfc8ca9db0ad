using UnityEngine;

// Objective2 is responsible for destroying the target object if player moves 
// near it and gaining an objective it leading to disabling the rest objectives,
// at this scene activate objective2 bool.

[System.Serializable]
public class Objective2 : MonoBehaviour {
	private ObjectiveManager objManager = null;
	
	public virtual void Start (){
		// Requires an object named Player that holds an ObjectiveManager when Start runs.
		objManager = GameObject.Find( "Player" ).GetComponent( typeof( ObjectiveManager ) ) as ObjectiveManager;
	}
	
	public void OnTriggerEnter (Collider Col){
		if(Col.tag == "Player"){
			// Destroy is deferred to the end of the frame, so the flag writes below still run.
			Destroy(gameObject);
			objManager.objective2 = true;
			objManager.objective1 = false;
			objManager.objective3 = false;
			objManager.objective4 = false;
			objManager.objective5 = false;
		}	
	}
}
