/*
 * Draws the attack button only while this object is tagged Foxy, 30% of the screen wide; it sends
 * "FoxyFire" up the hierarchy when cooldown has run out and resets cooldown to foxspeed, 0.3
 * seconds, so Foxy can strike more often than the 0.7-second characters.
 */
using UnityEngine;
using System;
[Serializable]
public class FoxyShoot : MonoBehaviour {
	
	public Texture fox;
	public float cooldown;
	[NonSerialized]
	public static float foxspeed = 0.3f;
	
	public void Update()
	{
		cooldown = cooldown - Time.deltaTime;
	}
	public void OnGUI () {
		if (gameObject.tag == "Foxy"){

			if (GUI.Button(new Rect(Screen.width * 0.8f ,Screen.height * 0.3f, Screen.width*0.3f, Screen.height/4 ), fox, "")){
                if (cooldown <= 0)
                {
                    SendMessageUpwards("FoxyFire");
                    cooldown = foxspeed;
                }
			}




			}

	
	}
}
