using UnityEngine;
public class DelayedTriggerSound19 : MonoBehaviour
{
	public AudioClip Sound;
	private bool hasPlayed;
	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider otherObj)
	{
		if (!hasPlayed)
		{
			// hasPlayed is set after the wait, so entries during it also play.
			yield return new WaitForSeconds(19);
			GetComponent<AudioSource>().PlayOneShot(Sound);
			hasPlayed = true;
		}
	}
	public virtual void Main()
	{
	}
}
