using UnityEngine;
using System.Collections;

// Demonstrates delaying activate teleport: switches on the CustomTeleporter object.
[System.Serializable]
public class enableteleport : MonoBehaviour {
	public GameObject  CustomTeleporter ;
	
	/// <summary>
	/// Switches CustomTeleporter on once the two-second wait ends.
	/// </summary>
	public virtual IEnumerator Main (){
		// Wait for 2 seconds.
		yield return new WaitForSeconds (2);
		CustomTeleporter.active = true;
	}
}
