/*
 * Draws the attack button only while this object is tagged Chica; a press after cooldown has run
 * down to zero or below sends "ChicaFire" up the hierarchy, where ChicaApply.ChicaFire can receive
 * it, and resets cooldown to the static chicaspeed.
 */
using UnityEngine;
using System;
[Serializable]
public class Chicashoot : MonoBehaviour {
	
	public Texture chkn;
	public float cooldown;
	[NonSerialized]
	public static float chicaspeed = 0.7f;
	
	public void Update()
	{
		cooldown = cooldown - Time.deltaTime;
	}
	public void OnGUI () {
		if (gameObject.tag == "Chica"){
			if (GUI.Button(new Rect(Screen.width * 0.8f ,Screen.height * 0.3f, Screen.width*0.2f, Screen.height/4 ), chkn, ""))
			{
                if (cooldown <= 0)
                {
                    SendMessageUpwards("ChicaFire");
                    cooldown = chicaspeed;
                }
			}




		}




	
	}
}
