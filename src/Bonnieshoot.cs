/*
 * Draws an attack button on the right of the screen; when pressed after cooldown has run down to
 * zero or below, it sends "BonnyFire" up the hierarchy and resets cooldown to the static
 * bonniespeed.
 */
using UnityEngine;
using System;
[Serializable]
public class Bonnieshoot : MonoBehaviour {

	public Texture bun;
	public float cooldown;
	[NonSerialized]
	public static float bonniespeed = 0.7f;

	public void Update()
	{
		cooldown = cooldown - Time.deltaTime;
	}
	public void OnGUI () {
		if (GUI.Button(new Rect(Screen.width * 0.8f ,Screen.height * 0.3f, Screen.width*0.2f, Screen.height/4 ), bun, ""))
		{
			if(cooldown <= 0)
			{
				SendMessageUpwards("BonnyFire");
				cooldown = bonniespeed;
			}

            
		}
	}
}
