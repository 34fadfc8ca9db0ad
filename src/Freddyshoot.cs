/*
 * Draws an attack button with no tag check; a press after cooldown has run down to zero or below
 * sends "FreddyFire" up the hierarchy and resets cooldown to the static freddyspeed, 0.75 seconds.
 */
using UnityEngine;
using System;
[Serializable]
public class Freddyshoot : MonoBehaviour {
	
	public Texture bear;
	public float cooldown;
	[NonSerialized]
	public static float freddyspeed = 0.75f;
	
	public void Update()
	{
		cooldown = cooldown - Time.deltaTime;
	}
	public void OnGUI () {
		if (GUI.Button(new Rect(Screen.width * 0.8f ,Screen.height * 0.3f, Screen.width*0.2f, Screen.height/4 ), bear, ""))
		{
            if (cooldown <= 0)
            {
                SendMessageUpwards("FreddyFire");
                cooldown = freddyspeed;
			}

            
		}
	}
}
