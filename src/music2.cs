/*
 * Main waits two seconds, then plays asder once on the attached AudioSource.
 */
using UnityEngine;
public class music2 : MonoBehaviour
{
	public AudioClip asder;
	public virtual System.Collections.IEnumerator Main()
	{
		yield return new WaitForSeconds(2);
		((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(asder);
	}
}
