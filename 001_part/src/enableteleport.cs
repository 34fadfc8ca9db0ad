using UnityEngine;
using System.Collections;

// Demonstrates delaying activate teleport within a gameObject named tele0.
[System.Serializable]
public class enableteleport : MonoBehaviour {
	public GameObject  CustomTeleporter ;
	
	/// <summary>
	/// Needs a scene object named tele0 once the two-second wait ends.
	/// </summary>
	public virtual IEnumerator Main (){
		// Wait for 2 seconds.
		yield return new WaitForSeconds (2);
		( (object)GameObject.Find( "tele0" ).GetComponent( typeof( GameObject ) ) as GameObject ).active = true;
	}
}
