using UnityEngine;
using System.Collections;

//Testing timer demonstration.
[System.Serializable]
public class stoppintime : MonoBehaviour {
	/// <summary>
	/// Five seconds after a trigger entry, this enables the switchtoend component on the object
	/// named Player.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter (){
		// Wait for 5 seconds.
		yield return new WaitForSeconds (5);
		( GameObject.Find( "Player" ).GetComponent( typeof( switchtoend ) ) as switchtoend ).enabled = true;
	}
}
