/*
 * Hides both groups and the third and fourth cameras when the object starts.
 */
using UnityEngine;

public class MANGER3 : MonoBehaviour {
	
	public GameObject FirstGroup;
	public GameObject SecondGroup;
	public GameObject ThirdCamera;
	public GameObject FourthCamera;
	
	void Start () {
		
		FirstGroup.active = false;
		SecondGroup.active = false;
		ThirdCamera.active = false;
		FourthCamera.active = false;
	}
}
