/*
 * Holds a player's health and handles the ApplyDamage RPC sent by the character attack scripts. A
 * hit lowers health and starts a one-second red flash drawn only on the owner's screen. The hit
 * that takes health to zero or below credits the shooter through Score and calls Die, which on the
 * owner's client alone plays scream, spawns DEAD at Spot and destroys this object across the
 * network. Turnoffshoot and Turnonshoot switch the linked Shoot component, hiding its button and
 * pausing its cooldown while off.
 */
using UnityEngine;
using System;
[Serializable]
public class OnlineHealth : Photon.MonoBehaviour
{
    public int health = 100; 
    public AudioClip scream;
    public Transform Spot;
    public Texture redWindow;
    public Shoot shoot;
    private float hitEffectTime;

    public string myAttacker;
    [RPC]
    public void ApplyDamage (int damage, int shooterID) 
    {  
        health -= damage;
        hitEffectTime = 1f;
        // Passes only for the crossing hit: 50 → 0 with damage 50 passes, but 0 → -50 does not,
        // because -50 + 50 = 0.
        if(health <= 0 && health + damage > 0){
            // IDs 5, 2, 3 and 1 each credit a score; ID 4, the player's own shooterID in
            // ApplyDamage, credits nothing here.
            if (shooterID == 5){
                GameObject.Find("Score").SendMessage("BonnieScore");
            }
            if (shooterID == 2){
                GameObject.Find("Score").SendMessage("ChicaScore");
            }
            if (shooterID == 3){
                GameObject.Find("Score").SendMessage("FoxyScore");
            }
            if (shooterID == 1){
                GameObject.Find("Score").SendMessage("FreddyScore");
            }
            Die();

        }

    }




    public void Die ()
    {
        if (photonView.isMine && gameObject.tag == "Player")
        {
            // PlayClipAtPoint plays from a temporary object, so the scream keeps sounding after
            // this object is destroyed two lines below.
            AudioSource.PlayClipAtPoint(scream, transform.position);
           PhotonNetwork.Instantiate("DEAD", Spot.transform.position, Spot.transform.rotation, 0);
            PhotonNetwork.Destroy(gameObject);

        }


    }
    public void OnGUI  ()
    {
        if (photonView.isMine && gameObject.tag == "Player")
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
    public void Turnoffshoot(){
        shoot.enabled = false;
    }
    public void Turnonshoot(){
        shoot.enabled = true;
    }
}
