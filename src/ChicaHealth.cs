/*
 * Holds Chica's health and handles the ApplyChicaDamage RPC that attack scripts send to all
 * clients. On each client, a hit lowers chicahealth and starts a one-second red flash. On the
 * killing hit, every client tells the Score object whom to credit. chicaDie then lets only the
 * owning client report the death, spawn CHICADEAD at chicaspot over the network and destroy this
 * object for everyone. GiveChicaHealth adds health by RPC.
 */
using UnityEngine;
using System;
[Serializable]
public class ChicaHealth : Photon.MonoBehaviour
{
    public int chicahealth = 100;

    public AudioClip scream;
    public Transform chicaspot;
    public Texture redWindow;
    private float hitEffectTime;

    [RPC]
    public void ApplyChicaDamage (int damage, int shooterID) 
    {  
        chicahealth -= damage;
        hitEffectTime = 1f;

        // True only on the hit that takes health from above zero to zero or below. At 100 health
        // with damage 50, the second hit leaves 0, and 0 + 50 > 0, so it fires; a third hit leaves
        // -50, and -50 + 50 = 0, so the kill is not counted again.
        if(chicahealth <= 0 && chicahealth + damage > 0){

            // Shooter IDs 5, 4, 3 and 1 each credit a different score; any other ID credits no
            // one.
            if (shooterID == 5){
                GameObject.Find("Score").SendMessage("BonnieScore");
            }
            if (shooterID == 4){
                GameObject.Find("Score").SendMessage("PlayerScore");
            }
            if (shooterID == 3){
                GameObject.Find("Score").SendMessage("FoxyScore");
            }
            if (shooterID == 1){
                GameObject.Find("Score").SendMessage("FreddyScore");
            }
            chicaDie();
        }
    }
    [RPC]
    public void GiveChicaHealth(int health){
        chicahealth += health;
    }
    public void chicaDie ()
    {
        // Every client reaches this on the killing hit, but only the owner passes the check, so
        // the death is reported and the networked spawn and destroy happen once.
        if (photonView.isMine && gameObject.tag == "Chica")
        {
            GameObject.Find("Score").SendMessage("ChicaDeath");
            PhotonNetwork.Instantiate("CHICADEAD", chicaspot.transform.position, chicaspot.transform.rotation, 0);
            PhotonNetwork.Destroy(gameObject);
        }
    }
    public void OnGUI  ()
    {
        if (photonView.isMine && gameObject.tag == "Chica")
        {
            if(hitEffectTime <= 0)

            {}

            else
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), redWindow);
        }

    }
    public void Update ()
    {
        // Counts the flash down each frame; OnGUI draws redWindow only while this value is above
        // zero.
        hitEffectTime -= Time.deltaTime;
        GameObject.Find("Canvas").SendMessageUpwards("Disablethishit");
    }
}
