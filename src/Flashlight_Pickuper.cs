/*
 * On touching a collider tagged Flashlight, plays the pickup sound, sends Igotflash to this object
 * and its children, and destroys the touched object.
 */
using UnityEngine;
public class Flashlight_Pickuper : MonoBehaviour
{
	private RaycastHit hit;
	private float rayDistance;
	private Vector3 contactPoint;
	public AudioClip PickupSound;
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Flashlight"))
		{
			GetComponent<AudioSource>().PlayOneShot(PickupSound);
			SendMessage("Igotflash");
			BroadcastMessage("Igotflash");
			Destroy(other.gameObject);
		}
	}
	public virtual void Main()
	{
	}
}
