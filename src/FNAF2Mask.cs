/*
 * Draws a button at the right edge of the screen that toggles the mask object. While maskblocker
 * is active, it instead plays an error sound through the audio source on the AudioBox object.
 */
using UnityEngine;
using System;

[Serializable]
public class FNAF2Mask : MonoBehaviour {
	public GameObject mask;
	public GUIStyle maskgs;
	public GameObject maskblocker;
	public AudioClip error;
	public FNAF2Mask () {
	}
	public virtual void OnGUI () {
		AudioSource soundBox = (AudioSource)GameObject.Find("AudioBox").GetComponent(typeof(AudioSource));
		if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.5f, Screen.width * 0.15f, Screen.height / 5f), string.Empty, maskgs)) {
			if (maskblocker.active) soundBox.PlayOneShot(error);
			else mask.active = !mask.active;
		}
	}
	public virtual void Main () {
	}
}
