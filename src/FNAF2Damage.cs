/*
 * Lowers a linked health component by damage whenever the player enters this trigger, plays a pain
 * sound and starts a red full-screen flash. Once that health reaches zero, it shows AfterDeath,
 * plays the death sound and removes itself.
 */
using UnityEngine;
using System;

[Serializable]
public class FNAF2Damage : MonoBehaviour {
	public int damage;
	public float damageTimer;
	public FNAF2Health healthScript;
	public AudioClip deathSound;
	public AudioClip pain;
	public Texture redWindow;
	public GameObject AfterDeath;
	private float hitEffectTime;
	public FNAF2Damage () {
		damage = 10;
	}
	public virtual void Start () {
	}
	public virtual void Update () {
        if(healthScript.healthPoints <= 0)
        {
            AfterDeath.active = true;
            GetComponent<AudioSource>().PlayOneShot(deathSound);
            // Only this component is destroyed, not its game object, so the death branch runs a
            // single time.
            Destroy(this);
        }
	}
	public virtual void OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			// Set to one and counted down in OnGUI, which draws redWindow while it stays positive.
			hitEffectTime = 1;
			healthScript.healthPoints = healthScript.healthPoints-damage;
			GetComponent<AudioSource>().PlayOneShot (pain);
		}
	}
	public virtual void OnGUI () {
		hitEffectTime -= Time.deltaTime;
		if (!(hitEffectTime <= 0)) GUI.DrawTexture (new Rect(0, 0, Screen.width, Screen.height), redWindow);
	}
	public virtual void Main () {
	}
}
