/*
 * When the Player enters, plays Sound on the musicbox object's AudioSource, then sets VentError on
 * the Functionality3 of _MasterManagement 1.5 seconds later.
 */
using UnityEngine;
public class MusicBoxTrigger : MonoBehaviour
{
	public AudioClip Sound;
	public GameObject musicbox;
	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider otherObj)
	{
		Functionality3 func = (Functionality3)GameObject.Find("_MasterManagement").GetComponent(typeof(Functionality3));
		if (otherObj.gameObject.tag == "Player")
		{
			((AudioSource)musicbox.GetComponent(typeof(AudioSource))).PlayOneShot(Sound);
			yield return new WaitForSeconds(1.5f);
			func.VentError = true;
		}
	}
	public virtual void Main()
	{
	}
}
