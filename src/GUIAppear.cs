/*
 * Shows the riddle texture from the first physics step in which the player is inside this trigger.
 * Nothing hides it again before the object destroys itself timeOut seconds after Awake, 10 by
 * default.
 */
using UnityEngine;
using System;

[Serializable]
public class GUIAppear : MonoBehaviour {
	private Boolean guiShow;
	public Texture riddle;
	public float timeOut;
	public Boolean detachChildren;
	public GUIAppear () {
		timeOut = 10f;
	}
	public virtual void OnTriggerStay (Collider Col) {
		if (Col.tag == "Player") guiShow = true;
	}
	public virtual void OnGUI () {
		if (guiShow) GUI.DrawTexture (new Rect(Screen.width / 4.5f, Screen.height / 4, 1024, 512), riddle);
	}
	public virtual void Awake () {
		Invoke ("DestroyNow", timeOut);
	}
	public virtual void DestroyNow () {
		// Detaching first keeps the children alive when this object is destroyed.
		if (detachChildren) transform.DetachChildren ();
		DestroyObject (gameObject);
	}
	public virtual void Main () {
	}
}
