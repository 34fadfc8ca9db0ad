using UnityEngine;

// When an object tagged Chica enters the teleport zone,
// it replaces the location of the character to move directly into another place.

[System.Serializable]
public class teleport : MonoBehaviour {
	
	public Transform destination;
	
	public void OnTriggerEnter (Collider other)
	{
		if(other.CompareTag("Chica")){
			// Only the position is copied, so rotation is kept. The destination field must be
			// assigned in the inspector.
			other.transform.position=destination.transform.position;
		}
	}
}
