/*
 * Holds health for a Freddy-tagged object and answers the same ApplyFreddyDamage RPC name that
 * FreddyHealth answers, keeping its own gfhealth. Each hit starts a one-second red flash shown
 * only to the owner. On the killing hit, every client credits the shooter through Score. GFDie
 * then lets only the owner report FreddyDeath, spawn GFDEAD at FreddySpot and destroy this object
 * over the network.
 */
using UnityEngine;
using System;
[Serializable]
public class GFHealth : Photon.MonoBehaviour
{
    public int gfhealth = 100; 


    public Transform FreddySpot;

    public Texture redWindow;
    public GUIStyle style;
    private float hitEffectTime;
    [RPC]
    public void ApplyFreddyDamage (int damage, int shooterID) 
    {  

        gfhealth -= damage;


        hitEffectTime = 1f;
        // True only on the hit that moves gfhealth from above zero to zero or below, so a score is
        // credited once; for example, 50 → 0 with damage 50 passes.
        if(gfhealth <= 0 && gfhealth + damage > 0){
            if (shooterID == 5){
                GameObject.Find("Score").SendMessage("BonnieScore");
            }
            if (shooterID == 2){
                GameObject.Find("Score").SendMessage("ChicaScore");
            }
            if (shooterID == 3){
                GameObject.Find("Score").SendMessage("FoxyScore");
            }
            if (shooterID == 4){
                GameObject.Find("Score").SendMessage("PlayerScore");
            }

            GFDie();
        }



    }

    public void GFDie ()
    {
        // The ownership check keeps the networked spawn and destroy to a single client, although
        // every client runs GFDie.
        if (photonView.isMine && gameObject.tag == "Freddy")
        {
            GameObject.Find("Score").SendMessage("FreddyDeath");
            PhotonNetwork.Instantiate("GFDEAD", FreddySpot.transform.position, FreddySpot.transform.rotation, 0);
            PhotonNetwork.Destroy(gameObject);
        }


    }
    public void Update ()
    {
        hitEffectTime -= Time.deltaTime;
        GameObject.Find("Canvas").SendMessageUpwards("Disablethishit");
    }
    public void OnGUI  ()
    {
        if (photonView.isMine && gameObject.tag == "Freddy")
        {
            if(hitEffectTime <= 0)

            {}

            else
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), redWindow);
        }

    }

}
