/*
 * Holds the player's health, clamps it to 0–100 each frame and draws it as a whole number at the
 * top right. A red overlay covers the screen while health is zero.
 */
using UnityEngine;
using System;

[Serializable]
public class FNAF2Health : MonoBehaviour {
	public GUISkin guiSkin;
	public Texture2D blackTexture;
	public Texture redWindow;
	private Boolean dead;
	public Texture deadTexture;
	public float menuDelay;
	private float menuTime;
	public float healthPoints;
	public FNAF2Health () {
	}
	public virtual void Update () {
		if (healthPoints < 0) healthPoints = 0;
		if (healthPoints > 100) healthPoints = 100;
		if (healthPoints <= 0) {
			healthPoints = 0;
			// dead stops Die from running again. Die records menuTime as the current time plus
			// menuDelay.
			if (!dead) Die ();
		}
	}
	public virtual void Die () {
		dead = true;
		menuTime = Time.time + menuDelay;
	}
	public virtual void OnGUI () {
		GUI.skin = guiSkin;
		if (healthPoints <= 0) GUI.DrawTexture (new Rect(0, 0, Screen.width, Screen.height), redWindow);
		GUI.Label (new Rect(Screen.width * 0.862f, Screen.height * 0f, Screen.width * 0.15f, Screen.height / 8), (healthPoints.ToString("F0")));
	}
	public virtual void Main () {
	}
}
