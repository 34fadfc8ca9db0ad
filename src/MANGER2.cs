/*
 * Runs a timed sequence at start. It hides manger3, manger and FirstCamera, hides SecondCamera
 * after one second, then fourteen seconds later shows manger3 and turns off FourthCamera and its
 * own object.
 */
using UnityEngine;
using System.Collections;

public class MANGER2 : MonoBehaviour {
	public GameObject manger3;
	public GameObject manger;
	public GameObject FourthCamera;
	public GameObject SecondCamera;
	public GameObject FirstCamera;
	
	IEnumerator Start()
	{
		manger3.active = false;
		manger.active = false;
		FirstCamera.active = false;
		yield return new WaitForSeconds(1f);
		SecondCamera.active = false;
		yield return new WaitForSeconds(14f);
		manger3.active = true;
		FourthCamera.active = false;
		gameObject.active = false;
	}
}
