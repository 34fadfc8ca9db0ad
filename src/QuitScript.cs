/*
 * Keeps a touch button sized and placed each frame, even in the editor, by dividing the screen
 * size by wid, heig, posx and posy. A touch that begins on it swaps in AimTexture and loads the
 * "Menu 3D" scene.
 */
using UnityEngine;
using System;

[Serializable]
[ExecuteInEditMode]
[RequireComponent(typeof(GUITexture))]
public class QuitScript : MonoBehaviour {
	private int touchCount;
	public Texture2D AimTexture;
	public Texture2D AimNot;
	public float posx;
	public float posy;
	public float wid;
	public float heig;
	public QuitScript () {
	}
	public virtual void Update () {
		int i;
		Touch touch;
		float width = Screen.width / wid;
		// pixelInset is a struct, so each field change is written back to the component before the
		// next field is read.
		Rect pixelInset = GetComponent<GUITexture>() .pixelInset;
		pixelInset.width = width;
		GetComponent<GUITexture>() .pixelInset = pixelInset;
		float height = Screen.height / heig;
		pixelInset = GetComponent<GUITexture>() .pixelInset;
		pixelInset.height = height;
		GetComponent<GUITexture>() .pixelInset = pixelInset;
		float x = (Screen.width / 2) / posx;
		pixelInset = GetComponent<GUITexture>() .pixelInset;
		pixelInset.x = x;
		GetComponent<GUITexture>() .pixelInset = pixelInset;
		// On a 1080-high screen with posy 3, y becomes 540 / 3 = 180 pixels from the bottom.
		float y = (Screen.height / 2) / posy;
		pixelInset = GetComponent<GUITexture>() .pixelInset;
		pixelInset.y = y;
		GetComponent<GUITexture>() .pixelInset = pixelInset;
		for (i = 0; i < Input.touchCount; i++) {
			touch = Input.GetTouch (i);
			// Touches are checked in order, and each one that is not a beginning hit resets the
			// texture. With several touches, the last one checked decides what is shown.
			if ((touch.phase == TouchPhase.Began) && (GetComponent<GUITexture>() .HitTest (touch.position))) {
				touchCount++;
				GetComponent<GUITexture>() .texture = AimTexture;
				Application.LoadLevel ("Menu 3D");
			} else GetComponent<GUITexture>() .texture = AimNot;
		}
	}
	public virtual void Main () {
	}
}
