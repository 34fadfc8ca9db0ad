/*
 * Draws the player's attack button; a press after cooldown has run down to zero or below sends
 * "Fire" up the hierarchy, where ApplyDamage.Fire can receive it, and resets cooldown to the
 * static pspeed.
 */
using UnityEngine;
using System;
[Serializable]
public class Shoot : MonoBehaviour {

	public Texture s;
	public float cooldown;
	[NonSerialized]
	public static float pspeed = 0.7f;

	public void Update()
	{
		cooldown = cooldown - Time.deltaTime;
	}
	public void OnGUI () {
		if (GUI.Button(new Rect(Screen.width * 0.8f ,Screen.height * 0.3f, Screen.width*0.2f, Screen.height/4 ), s, ""))
		{
			if(cooldown <= 0)
			{
				SendMessageUpwards("Fire");
				cooldown = pspeed;
			}

            
		}
	}
}
