/*
 * Main only waits ten seconds and then finishes; it does nothing else.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enabledBon : MonoBehaviour {
	public virtual IEnumerator Main (){
		// Wait for 10 seconds.
		yield return new WaitForSeconds (10);
	}
}
