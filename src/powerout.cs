/*
 * Each frame, flips linkedLight on or off when Input reports its key pressed down. LightOff turns
 * the light off whatever its state.
 */
using UnityEngine;
using System;

[Serializable]
public class powerout : MonoBehaviour {
	public int Batlife;
	public Light linkedLight;
	public powerout () {
	}
	public virtual void Update () {
		if (Input.GetKeyDown (KeyCode.None)) linkedLight.enabled = !linkedLight.enabled;
	}
	public virtual void LightOff () {
		linkedLight.enabled = false;
	}
	public virtual void Main () {
    }
}
