using UnityEngine;
using System.Collections;

// This class is responsible for enabling the Bonny teleport script
// for awhile.
[System.Serializable]
public class disable : MonoBehaviour {
	
	// Enable Bonny 1 teleporting and wait.
	public virtual IEnumerator Main (){
		( GameObject.Find( "bonny 1" ).GetComponent( typeof( BasicSlenderTeleport ) ) as BasicSlenderTeleport ).enabled = true;
		// Wait for 30 seconds.
		yield return new WaitForSeconds (30);
		( GameObject.Find( "bonny 1" ).GetComponent( typeof( BasicSlenderTeleport ) ) as BasicSlenderTeleport ).enabled = false;
	}
}
