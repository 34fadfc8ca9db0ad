/*
 * Each frame, also in edit mode, sizes and places this object's GUITexture from the screen size. A
 * touch that begins on the texture loads the playgroundbackground scene.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(GUITexture))]		

public class ToBackground : MonoBehaviour {
	
	public Texture2D AimTexture;
	public Texture2D AimNot;
	public float XAnchor;
	public float posy;
	public float ReferenceWidth;
	public float heig;
	
	// persistent from frame to frame 

	private int  touchCount = 0;
	
	// Update is called once per frame
	
	void Update () {	
		int i = 0;
		// The inset width is Screen.width divided by ReferenceWidth, so 1920 / 960 gives a width
		// of 2 pixels.
		var Aspectx = Screen.width/ReferenceWidth;
		var Aspecty = Screen.height/heig;
		// Screen.width/2 is integer division before XAnchor applies, so a width of 1025 gives 512.
		var centerx = Screen.width/2 /XAnchor;
		var centery = Screen.height/2 /posy;
		Rect inset = this.GetComponent<GUITexture>().pixelInset;
		inset.width=Aspectx;
		inset.height=Aspecty;
		inset.x=centerx;
		inset.y=centery;
		this.GetComponent<GUITexture>().pixelInset = inset;
		
		while(i < Input.touchCount)
		{	
			Touch touch = Input.GetTouch(i);
			Vector2 touchPos = touch.position;			
			if((touch.phase == TouchPhase.Began) && this.GetComponent<GUITexture>().HitTest(touchPos)  )
			{	
				touchCount += 1;
				this.GetComponent<GUITexture>().texture = AimTexture;
				Application.LoadLevel("playgroundbackground");
			}
			else
			{
				// Any other touch, including a later touch in the same frame, sets the texture
				// back to AimNot.
				this.GetComponent<GUITexture>().texture = AimNot;
			}
			i++;
		}
	}
}
