/*
 * Casts a ray up to 300 units along the object's forward axis. If it hits something tagged Player,
 * Chica, Bonnie or Foxy, it calls the matching damage RPC on that object's PhotonView and flashes
 * the hit marker. Then it plays the fire sound if an AudioSource is present and restarts the local
 * swing clip. Finally it asks other clients to play their swing through playNetworkAnim4.
 */
using UnityEngine;
using System.Collections;
using System;
[Serializable]
public class FreddyApply : Photon.MonoBehaviour
{
	
	public GameObject weaponAnim;
	public GameObject netAnim;
	public AudioClip soundFire;

    public int damage = 50;
    public RaycastHit hit;
    public int shooterID = 1;
    public GameObject hitm;

    public void FreddyFire()
    {
        // TransformDirection turns the local +z axis into world space, so the ray follows the
        // object's facing whatever its rotation.
        Vector3 fwd = gameObject.transform.TransformDirection(new Vector3(0f, 0f, 2f));
        RaycastHit hit = new RaycastHit();
        float distanceOfRay = 300f;
        if (Physics.Raycast(this.transform.position, fwd, out hit, distanceOfRay))
        {
            if (hit.transform.tag == "Player")
            {
                PhotonView pv = (PhotonView)hit.collider.gameObject.GetComponent(typeof(PhotonView));
                // AllBuffered runs ApplyDamage on every client, and clients that join later also
                // receive it; damage and shooterID travel as its two arguments.
                pv.photonView.RPC("ApplyDamage", PhotonTargets.AllBuffered, damage, shooterID);
				StartCoroutine (hitmarker ());


            }
            if (hit.transform.tag == "Chica")
            {
                PhotonView pv = (PhotonView)hit.collider.gameObject.GetComponent(typeof(PhotonView));
                pv.photonView.RPC("ApplyChicaDamage", PhotonTargets.AllBuffered, damage, shooterID);
				StartCoroutine (hitmarker ());


            }
            if (hit.collider.tag == "Bonnie")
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
		// Only plays the fire sound if an AudioSource exists, so an object without one fires
		// silently.
		if(GetComponent(typeof(AudioSource)) as AudioSource)
		{
			GetComponent<AudioSource>().clip = soundFire;
			GetComponent<AudioSource>().Play();
		}
		
		
		// Rewind before Play makes HitAnim start again from its beginning even when a swing is
		// still running.
		weaponAnim.GetComponent<Animation>().Rewind("HitAnim");
		weaponAnim.GetComponent<Animation>().Play("HitAnim");
        // Others leaves the local client out, since it shows weaponAnim; remote copies play
        // freddyswing on netAnim instead.
        photonView.RPC("playNetworkAnim4", PhotonTargets.Others);


    }
    [RPC]
    public void playNetworkAnim4()
    {
        netAnim.GetComponent<Animation>().Play("freddyswing");


    }
    public IEnumerator hitmarker()
    {
        hitm.active = true;
        // Keeps the marker visible for 0.2 s before hiding it again.
        yield return new WaitForSeconds(.2f);
        hitm.active = false;
    }
}
