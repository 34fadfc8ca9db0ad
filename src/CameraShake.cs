using UnityEngine;

// Shakes its object around where it stood at Start while enabled.
[System.Serializable]
public class CameraShake : MonoBehaviour {
	public float shakeAmount = 0.1f;
	private Vector3 startPosition;

	public virtual void Start (){
		startPosition = transform.position;
	}

	public virtual void Update (){
		transform.position = startPosition + new Vector3(Random.Range(-shakeAmount, shakeAmount), Random.Range(-shakeAmount, shakeAmount), Random.Range(-shakeAmount, shakeAmount));
	}
}
