/*
 * Keeps health for a networked character and takes damage through an RPC. On the killing hit it
 * sends a score message for the shooter and removes the character. Only the owning client's copy
 * tagged Bonnie plays the scream, spawns the DEADBON body at mySpawnSpot, and draws the
 * full-screen red texture while hitEffectTime is positive.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class BonnyHealth : Photon.MonoBehaviour
{
    public int bonnyhealth = 100;

    public AudioClip scream;

    public Transform mySpawnSpot;

    public Texture redWindow;

    private float hitEffectTime;

    [RPC]
    public virtual void ApplyBonnieDamage(int damage, int shooterID)
    {
        bonnyhealth -= damage;
        // Shows the red overlay for one second, counted down in Update.
        hitEffectTime = 1;

        // Fires only on the hit that crosses zero. At 10 health a hit of 25 gives -15, and -15 +
        // 25 = 10 > 0, so the character dies; a further hit finds the old value already at or
        // below zero.
        if (bonnyhealth <= 0 && bonnyhealth + damage > 0)
        {
            // Shooter IDs 1 to 4 map to four score messages, and any other ID credits nobody.
            if (shooterID == 1) GameObject.Find("Score").SendMessage("FreddyScore");
            if (shooterID == 2) GameObject.Find("Score").SendMessage("ChicaScore");
            if (shooterID == 3) GameObject.Find("Score").SendMessage("FoxyScore");
            if (shooterID == 4) GameObject.Find("Score").SendMessage("PlayerScore");
            bonnyDie();
        }
    }

    public virtual void bonnyDie()
    {
        if (photonView.isMine && gameObject.tag == "Bonnie")
        {
            GameObject.Find("Score").SendMessage("BonnieDeath");
            AudioSource.PlayClipAtPoint(scream, transform.position);
            PhotonNetwork.Instantiate("DEADBON", mySpawnSpot.transform.position, mySpawnSpot.transform.rotation, 0);
            PhotonNetwork.Destroy(gameObject);
        }
    }

    public virtual void OnGUI()
    {
        if (photonView.isMine && gameObject.tag == "Bonnie")
        {
            if (hitEffectTime <= 0) return;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), redWindow);
        }
    }

    public virtual void Update()
    {
        hitEffectTime -= Time.deltaTime;
        GameObject.Find("Canvas").SendMessageUpwards("Disablethishit");
    }
}
