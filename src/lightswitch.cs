using UnityEngine;

[System.Serializable]
public class lightswitch : Photon.MonoBehaviour {
	// It turns on/off light according to server message.
	public Light linkedLight ;
	// Insert the light you want to switch on/off here!
	public GameObject  Light1 ;
	
	public virtual void OnMouseDown (){
		Light1.active=!Light1.active;
		// Switches the light on / off.
		if(Light1.active){
			// Both states are sent and buffered, so other players and late joiners end with the
			// last one.
			photonView.RPC("TurnLightOn",PhotonTargets.AllBuffered,new object[]{ "true" });
		}else{
			Light1.SetActive(false);
			photonView.RPC("TurnLightOn",PhotonTargets.AllBuffered,new object[]{ "false" });
		}	
	}
	// Message received from the server.
	
	[RPC()]
	public virtual void TurnLightOn (string Switch){
		// Turn light on.
		if(Switch=="true"){
			// Switch must be exactly "true" or "false"; any other value changes nothing.
			Light1.SetActive(true);
		}else if(Switch=="false"){
			// Turn light off.
			Light1.SetActive(false);
		}	
	}
}
