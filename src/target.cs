using UnityEngine;

// this class caches the transform of the object
// that this class is attached.
[System.Serializable]
public class target : MonoBehaviour {
	public Transform qw ;
	public Transform  myTransform ;
	/// <summary>
	/// Cached in Awake so the value is set before any Start runs.
	/// </summary>
	public virtual void Awake (){
		// Cache the transform.
		myTransform = transform;		
	}
}
