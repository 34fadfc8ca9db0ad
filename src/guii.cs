/*
 * Shows a Loading... label for four seconds, then loads Menu 3D.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class guii : MonoBehaviour
{
public GUIStyle style;

public IEnumerator Start () {

	yield return new WaitForSeconds(4);
	 Application.LoadLevel("Menu 3D");
}


public void OnGUI()
{
 	// On a 1000 by 500 screen the label box sits at 300,325 and measures 400 by 20.
 	GUI.Label (new Rect ((Screen.width * 0.30f),(Screen.height * 0.65f),(Screen.width * 0.4f),(Screen.height * 0.04f)),"Loading...",style);    
} 
}
