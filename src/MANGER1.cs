/*
 * Hides manger2 when this object starts and shows it 13.5 seconds later.
 */
using UnityEngine;
using System.Collections;

public class MANGER1 : MonoBehaviour 
{
	public GameObject manger2;
	public GameObject  SecondCamera;
	
	IEnumerator Start()
	{	
		manger2.active = false;
		yield return new WaitForSeconds(13.5f);
		manger2.active = true;
	}
	
}
