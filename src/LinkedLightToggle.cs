using UnityEngine;

[System.Serializable]
public class LinkedLightToggle : MonoBehaviour {
	public Light linkedLight1 ;
	// Insert the light you want to switch on/off here!
	public Light linkedLight2 ;
	// Insert the light you want to switch on/off here!
	public Boo.Lang.ICallable script ;
	
	/// <summary>
	/// OnMouseDown needs a collider on this object. Each light and coffeexam on dc flips
	/// independently, so states that differ stay different.
	/// </summary>
	public virtual void OnMouseDown (){
		linkedLight1.enabled = !linkedLight1.enabled;
		// Switches the light on / off.
		linkedLight2.enabled = !linkedLight2.enabled;
		// Switches the light on / off.
		( GameObject.Find( "dc" ).GetComponent( typeof( coffeexam ) ) as coffeexam ).enabled = !( GameObject.Find( "dc" ).GetComponent( typeof( coffeexam ) ) as coffeexam ).enabled;
	}
}
