using UnityEngine;
using System.Collections;

// this class is responsible for playing the kreep animation after a delay.
[System.Serializable]
public class enablefox : MonoBehaviour {
	public virtual IEnumerator Main (){
		// Wait for 20 seconds.
		yield return new WaitForSeconds (20);
		// Needs an Animation component holding a clip named kreep.
		GetComponent<Animation>().Play("kreep");
	}
}
