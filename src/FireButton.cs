/*
 * Every frame, sizes and places an on-screen fire button from the screen size. Each touch lying on
 * the button, new or held, posts "CheckFireSemi" to NotificationCenter and shows FireTexture; a
 * touch elsewhere shows FireNot.
 */
using UnityEngine;

// add this script to GUITexture.
[System.Serializable]
[ExecuteInEditMode()]
[RequireComponent(typeof(GUITexture))]
public class FireButton : MonoBehaviour {
	private int touchCount;
	public Texture2D  FireTexture ;
	public Texture2D  FireNot ;
	public float  XDivisor ;
	public float  posy ;
	public float  WidthDivisor ;
	public float  heig ;
	
	public virtual void Update (){
		var i = 0;
		Touch touch;
		var TextWidth = Screen.width / WidthDivisor;
		// pixelInset is a Rect struct, so each edit goes through a copy that is assigned back.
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
		// For a 1920x1080 screen and posy 4, y = (1080 / 2) / 4 = 135.
		var BottomTex = ( Screen.height / 2 ) / posy ;
		myScale = GetComponent<GUITexture>().pixelInset;
		myScale.y = BottomTex;
		GetComponent<GUITexture>().pixelInset = myScale;
		// With no finger down the button shows as released.
		if(Input.touchCount == 0) GetComponent<GUITexture>().texture=FireNot;
		while(i < Input.touchCount){
			touch = Input.GetTouch (i);
			// There is no phase test, so a finger held on the button posts the notification again
			// on every frame.
			if(((GetComponent<GUITexture>().HitTest(touch.position)))){
				touchCount++;
				GetComponent<GUITexture>().texture=FireTexture;
				NotificationCenter.DefaultCenter().PostNotification(this, "CheckFireSemi");
				// sending notification message to firesemi. 
			}else{
				GetComponent<GUITexture>().texture=FireNot;
			}
			i++;
		}			
	}
}
