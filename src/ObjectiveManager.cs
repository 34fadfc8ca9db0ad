using UnityEngine;
using System.Collections;

// ObjectiveManager shows the texture of each active objective over the whole screen
// and clears the objective after a delay.
[System.Serializable]
public class ObjectiveManager : MonoBehaviour {
	public bool objective1 ;
	public bool objective2 ;
	public bool objective3 ;
	public bool objective4 ;
	public bool objective5 ;
	public Texture texture1 ;
	public Texture texture2 ;
	public Texture texture3 ;
	public Texture texture4 ;
	public Texture texture5 ;
	
	/// <summary>
	/// OnGUI can run several times a frame. Each run with a flag still true starts another timer,
	/// and the earliest timer clears the flag.
	/// </summary>
	public virtual void OnGUI (){
		if(objective1){
			// Each texture covers the whole screen and they are drawn in flag order, so a later
			// true flag hides an earlier one.
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture1);
			StartCoroutine(objectivedis());
		}	
		if(objective2){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture2);
			StartCoroutine(objectivedis());
		}	
		if(objective3){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture3);
			StartCoroutine(objectivedis());
		}	
		if(objective4){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture4);
			StartCoroutine(objective4dis());
			
		}	
		if(objective5){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture5);
			StartCoroutine(objective5dis());
		}
	}
	
	// Disable the objectives.
	public virtual IEnumerator objectivedis() {
		// Wait for 3 seconds.
		yield return new WaitForSeconds (3);
		// One timer clears the flags in turn: objective1 at 3 s, objective2 at 6 s, objective3 at
		// 9 s and objective4 at 12 s.
		objective1 = false;
		// Wait for 3 seconds.
		yield return new WaitForSeconds (3);
		objective2 = false;
		// Wait for 3 seconds.
		yield return new WaitForSeconds (3);
		objective3 = false;
		// Wait for 3 seconds.
		yield return new WaitForSeconds (3);
		objective4 = false;
	}
	
	// Disable objective5 after waiting.
	public virtual IEnumerator objective5dis() {
		yield return new WaitForSeconds (2);
		objective5 = false;
	}	
	
	// Disable objective4 after waiting.
	public virtual IEnumerator objective4dis() {
		yield return new WaitForSeconds (2);
		objective4 = false;
	}	
}
