/*
 * Holds Foxy's health and handles the ApplyFoxyDamage RPC run on all clients. Each hit lowers
 * foxhealth and restarts the one-second red flash. On the hit that crosses zero, each client sends
 * the shooter's score message to the Score object. FoxDie then lets only the owner report
 * FoxyDeath, spawn FOXYDEAD at FoxSpot and destroy this object across the network.
 */
using UnityEngine;
using System;
[Serializable]
public class FoxyHealth : Photon.MonoBehaviour
{
    public int foxhealth = 100; 
    public AudioClip scream;
    public Transform FoxSpot;
    public Texture redWindow;
    private float hitEffectTime;
    [RPC]
    public void ApplyFoxyDamage (int damage, int shooterID) 
    {  

        foxhealth -= damage;
        hitEffectTime = 1f;
        // Counts only the crossing hit: 50 → 0 with damage 50 passes, because 0 + 50 > 0, while a
        // later hit to -50 fails, because -50 + 50 = 0.
        if(foxhealth <= 0 && foxhealth + damage > 0){
            // IDs 5, 4, 2 and 1 each credit a score; a shooter with ID 3 credits nothing here.
            if (shooterID == 5){
                GameObject.Find("Score").SendMessage("BonnieScore");
            }
            if (shooterID == 4){
                GameObject.Find("Score").SendMessage("PlayerScore");
            }
            if (shooterID == 2){
                GameObject.Find("Score").SendMessage("ChicaScore");
            }
            if (shooterID == 1){
                GameObject.Find("Score").SendMessage("FreddyScore");
            }
            FoxDie();
        }
    }
    public void FoxDie ()
    {
        // All clients call FoxDie, but only the owner of the Foxy-tagged object spawns and
        // destroys, so this happens once.
        if (photonView.isMine && gameObject.tag == "Foxy")
        {
            GameObject.Find("Score").SendMessage("FoxyDeath");
            PhotonNetwork.Instantiate("FOXYDEAD", FoxSpot.transform.position, FoxSpot.transform.rotation, 0);
            PhotonNetwork.Destroy(gameObject);
        }
    }
    public void OnGUI  ()
    {
        if (photonView.isMine && gameObject.tag == "Foxy")
        {
            if(hitEffectTime <= 0)

            {}

            else
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), redWindow);
        }

    }
    public void Update ()
    {
        hitEffectTime -= Time.deltaTime;
        GameObject.Find("Canvas").SendMessageUpwards("Disablethishit");
    }
}
