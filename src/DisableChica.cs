using UnityEngine;
using System.Collections;

// This class is responsible for disabling Chica AI and script
// for awhile. The Time awhile can be adjust by second parameter.
[System.Serializable]
public class DisableChica : MonoBehaviour {
	
	// Disable Chica 1 and wait.
	public virtual IEnumerator Main (){
		( GameObject.Find( "chica 1" ).GetComponent( typeof( AI ) ) as AI ).enabled = false;
		( GameObject.Find( "chica 1" ).GetComponent( typeof( EnemyScript ) ) as EnemyScript ).enabled = false;
		// Wait for 90 seconds.
		yield return new WaitForSeconds (90);
		( GameObject.Find( "chica 1" ).GetComponent( typeof( AI ) ) as AI ).enabled = true;
		( GameObject.Find( "chica 1" ).GetComponent( typeof( EnemyScript ) ) as EnemyScript ).enabled = true;
	}
}
