/*
 * Performs a player's short-range hit. Fire casts a ray from this object along its forward axis.
 * If the ray strikes an object tagged Freddy, Chica, Bonnie or Foxy, Fire calls that target's
 * damage RPC on every client, passing damage and shooterID, and starts hitmarker to flash the hitm
 * marker. The fire sound, the weapon's shot animation and the part effect play on every call,
 * whether anything is hit or not. Fire is reached by message: Shoot sends "Fire" up the hierarchy
 * from its button.
 */
using UnityEngine;
using System.Collections;
using System;
[Serializable]
public class ApplyDamage : Photon.MonoBehaviour {
	
	public GameObject weaponAnim;
	public AudioClip soundFire;
	public int damage = 50;
	public RaycastHit hit;
	public GameObject part;
	public Transform barrelend;
	public string playerName;
	/// <summary>
	/// Sent with each hit so the target's health script can credit the kill; the health scripts map
	/// ID 4 to PlayerScore.
	/// </summary>
	public int shooterID = 4;
	public GameObject hitm;

	public void Fire()
	{
		// This is the local forward axis turned into world space. The reach of the hit comes from
		// distanceOfRay, 4 units.
		Vector3 fwd = gameObject.transform.TransformDirection (new Vector3(0f, 0f, 3f));
		RaycastHit hit = new RaycastHit();
		float distanceOfRay = 4f;
		if(Physics.Raycast(this.transform.position, fwd, out hit , distanceOfRay))
		{
			if(hit.transform.tag == "Freddy")
			{
				PhotonView pv = (PhotonView)hit.collider.gameObject.GetComponent(typeof (PhotonView));
				// AllBuffered runs ApplyFreddyDamage on all clients, this one included, and keeps
				// the call for clients that join later.
				pv.photonView.RPC("ApplyFreddyDamage", PhotonTargets.AllBuffered, damage, shooterID );
				StartCoroutine(hitmarker());

			}
            if (hit.transform.tag == "Chica")
            {
                PhotonView pv = (PhotonView)hit.collider.gameObject.GetComponent(typeof(PhotonView));
                pv.photonView.RPC("ApplyChicaDamage", PhotonTargets.AllBuffered, damage, shooterID);
				StartCoroutine (hitmarker ());


            }
            if (hit.transform.tag == "Bonnie")
            {
                PhotonView pv = (PhotonView)hit.collider.gameObject.GetComponent(typeof(PhotonView));
                pv.photonView.RPC("ApplyBonnieDamage", PhotonTargets.AllBuffered, damage, shooterID);
				StartCoroutine (hitmarker ());

            }
            if (hit.transform.tag == "Foxy")
            {
                PhotonView pv = (PhotonView)hit.collider.gameObject.GetComponent(typeof(PhotonView));
                pv.photonView.RPC("ApplyFoxyDamage", PhotonTargets.AllBuffered, damage, shooterID);
				StartCoroutine (hitmarker ());

            }

		}
		if(GetComponent(typeof(AudioSource)) as AudioSource)
		{
			GetComponent<AudioSource>().clip = soundFire;
			GetComponent<AudioSource>().Play();
		}
		
		
		// Rewinding first makes a repeated shot restart the clip from the beginning instead of
		// continuing it.
		weaponAnim.GetComponent<Animation>().Rewind("shot");
		weaponAnim.GetComponent<Animation>().Play("shot");

		Instantiate(part, barrelend.position, barrelend.rotation);
		
	}
	public IEnumerator hitmarker()
	{
		hitm.active = true;
		yield return new WaitForSeconds(.1f);
		hitm.active = false;
	}
}
