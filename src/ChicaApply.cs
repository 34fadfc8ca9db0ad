/*
 * Performs Chica's attack. ChicaFire is reached when Chicashoot sends "ChicaFire" upward. It casts
 * a ray along this object's forward axis and, for the struck object's tag (Player, Freddy, Bonnie
 * or Foxy), sends the matching damage RPC to all clients with shooterID 2. Hit or miss, it plays
 * the fire sound and the local HitAnim, then has the other clients play chicaswing on their copy
 * through playNetworkAnim. A hit also starts hitmarker, which shows hitm for 0.2 seconds.
 */
using UnityEngine;
using System.Collections;
using System;
[Serializable]
public class ChicaApply : Photon.MonoBehaviour
{
	
	public GameObject weaponAnim;
	public GameObject netAnim;
	public AudioClip soundFire;

    public int damage = 50;
    public RaycastHit hit;
    /// <summary>
    /// The health scripts map ID 2 to ChicaScore.
    /// </summary>
    public int shooterID = 2;
    public GameObject hitm;

    public void ChicaFire()
    {
        Vector3 fwd = gameObject.transform.TransformDirection(new Vector3(0f, 0f, 2f));
        RaycastHit hit = new RaycastHit();
        // The reach is 300 units, against 2 in BonnieFire and 4 in ApplyDamage, so this attack
        // lands at long range.
        float distanceOfRay = 300f;
        if (Physics.Raycast(this.transform.position, fwd, out hit, distanceOfRay))
        {
            if (hit.transform.tag == "Player")
            {
                PhotonView pv = (PhotonView)hit.collider.gameObject.GetComponent(typeof(PhotonView));
                pv.photonView.RPC("ApplyDamage", PhotonTargets.AllBuffered, damage, shooterID);
				StartCoroutine (hitmarker ());


            }
            if (hit.transform.tag == "Freddy")
            {
                PhotonView pv = (PhotonView)hit.collider.gameObject.GetComponent(typeof(PhotonView));
                pv.photonView.RPC("ApplyFreddyDamage", PhotonTargets.AllBuffered, damage, shooterID);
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
		if(GetComponent(typeof(AudioSource)) as AudioSource)
		{
			GetComponent<AudioSource>().clip = soundFire;
			GetComponent<AudioSource>().Play();
		}
		
		
		weaponAnim.GetComponent<Animation>().Rewind("HitAnim");
		weaponAnim.GetComponent<Animation>().Play("HitAnim");
        // Sent only to the other clients, because this client has just played HitAnim itself.
        photonView.RPC("playNetworkAnim", PhotonTargets.Others);


    }
    [RPC]
    public void playNetworkAnim()
    {
        netAnim.GetComponent<Animation>().Play("chicaswing");


    }
    public IEnumerator hitmarker()
    {
        hitm.active = true;
        yield return new WaitForSeconds(.2f);
        hitm.active = false;
    }
}
