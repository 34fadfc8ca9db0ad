/*
 * Every frame, sizes and places an on-screen touch button from the screen size. A touch that
 * begins on the button posts "Aiming" to NotificationCenter and shows AimTexture; any other touch
 * shows AimNot.
 */
using UnityEngine;

// add this script to GUITexture.
[System.Serializable]
[ExecuteInEditMode()]
[RequireComponent(typeof(GUITexture))]
public class AimingButton : MonoBehaviour {
	private int touchCount;
	// texture shown while the button is touched.
	public Texture2D  AimTexture ;
	public Texture2D  AimNot ;
	public float  XDivisor ;
	public float  posy ;
	public float  WidthDivisor ;
	public float  heig ;
	
	public virtual void Update (){
		var i = 0;
		Touch touch;
		var TextWidth = Screen.width / WidthDivisor;
		// Rect is a struct, so each field change is made on a copy that is then written back to
		// pixelInset.
		var myScale = GetComponent<GUITexture>().pixelInset;
		myScale.width = TextWidth;
		GetComponent<GUITexture>().pixelInset = myScale;
		var TextHeight = Screen.height / heig;
		myScale = GetComponent<GUITexture>().pixelInset;
		myScale.height = TextHeight;
		GetComponent<GUITexture>().pixelInset = myScale;
		// The screen is halved with integer division first: a 1080 px wide screen with XDivisor 2
		// gives x = 540 / 2 = 270.
		var RightTex = ( Screen.width / 2 ) / XDivisor ;
		myScale = GetComponent<GUITexture>().pixelInset;
		myScale.x = RightTex;
		GetComponent<GUITexture>().pixelInset = myScale;
		var BottomTex = ( Screen.height / 2 ) / posy ;
		myScale = GetComponent<GUITexture>().pixelInset;
		myScale.y = BottomTex;
		GetComponent<GUITexture>().pixelInset = myScale;
		// Touches are handled in index order, so the last one checked sets the texture; with no
		// touches the texture stays as it is.
		while(i < Input.touchCount){
			touch = Input.GetTouch (i);
			if(((touch.phase == TouchPhase.Began)) && ((GetComponent<GUITexture>().HitTest(touch.position)))){
				touchCount++;
				NotificationCenter.DefaultCenter().PostNotification(this, "Aiming");
				// sending notification message to aim. 
				GetComponent<GUITexture>().texture=AimTexture;
			}else{
				GetComponent<GUITexture>().texture=AimNot;
			}
			i++;
		}	
	}
}
