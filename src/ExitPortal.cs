/*
 * Loads the MobileDemoJoystick scene on any frame the left mouse button is held down.
 */
using UnityEngine;
using System;

[Serializable]
public class ExitPortal : MonoBehaviour {
	public ExitPortal () {
	}
	public virtual void Update () {
		if (Input.GetMouseButton (0)) Application.LoadLevel ("MobileDemoJoystick");
	}
	public virtual void Main () {
	}
}
