using UnityEngine;

//Attach this script as a component to the player with Player's PhotonCamera
//This script makes it so that the 3rd person view Player render is not seen to the others 
[System.Serializable]
public class Dontshowothers : Photon.MonoBehaviour {
	
	// Remember to put PhotonCamera GameObject as child of the Player object for this script to work.
	public virtual void Update (){
		// Runs every frame. Once the owner's object is deactivated its Update stops, so it never
		// re-enables itself.
		if(photonView.isMine)
			gameObject.SetActive(false);
		
		if(!photonView.isMine)
			gameObject.SetActive(true);	
	}
}
