/*
 * Every frame, sizes and places a flashlight touch button from the screen size. Each touch that
 * begins on the button posts "Lights" to NotificationCenter and flips the shown texture between
 * LightNot and LightTexture.
 */
using UnityEngine;

// add this script to GUITexture.
[System.Serializable]
[ExecuteInEditMode()]
[RequireComponent(typeof(GUITexture))]
public class FlashlightButton : MonoBehaviour {
	private int touchCount;
	// texture shown while the light is on.
	public Texture2D  LightTexture ;
	public Texture2D  LightNot ;
	public float  XDivisor ;
	public float  posy ;
	public float  WidthDivisor ;
	public float  heig ;
	
	public virtual void Update (){
		var i = 0;
		Touch touch;
		var TextWidth = Screen.width / WidthDivisor;
		// Rect is a struct, so for each of the four fields the inset is copied, changed and
		// assigned back.
		var myScale = GetComponent<GUITexture>().pixelInset;
		myScale.width = TextWidth;
		GetComponent<GUITexture>().pixelInset = myScale;
		var TextHeight = Screen.height / heig;
		myScale = GetComponent<GUITexture>().pixelInset;
		myScale.height = TextHeight;
		GetComponent<GUITexture>().pixelInset = myScale;
		var RightTex = ( Screen.width / 2 ) / XDivisor ;
		myScale = GetComponent<GUITexture>().pixelInset;
		myScale.x = RightTex;
		GetComponent<GUITexture>().pixelInset = myScale;
		var BottomTex = ( Screen.height / 2 ) / posy ;
		myScale = GetComponent<GUITexture>().pixelInset;
		myScale.y = BottomTex;
		GetComponent<GUITexture>().pixelInset = myScale;
		while(i < Input.touchCount){
			touch = Input.GetTouch (i);
			// Only the Began phase counts, so a finger held down toggles once, not on every frame.
			if(((touch.phase == TouchPhase.Began)) && ((GetComponent<GUITexture>().HitTest(touch.position)))){
				touchCount++;
				// sending notification message to lights. 
				NotificationCenter.DefaultCenter().PostNotification(this, "Lights");
				// If the texture is anything other than LightNot, including its starting texture,
				// this tap sets LightNot.
				if(GetComponent<GUITexture>().texture == LightNot){
					GetComponent<GUITexture>().texture=LightTexture;
				}else{
					GetComponent<GUITexture>().texture=LightNot;
				}	
			}
			i++;
		}	
	}
}
