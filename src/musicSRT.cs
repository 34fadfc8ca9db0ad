/*
 * Main waits 13 seconds, then plays Voice once on the attached AudioSource.
 */
using UnityEngine;
public class musicSRT : MonoBehaviour
{
	public AudioClip Voice;
	public virtual System.Collections.IEnumerator Main()
	{
		yield return new WaitForSeconds(13);
		GetComponent<AudioSource>().PlayOneShot(Voice);
	}
}
