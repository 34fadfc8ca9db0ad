using UnityEngine;
public class DelayedTriggerSound7 : MonoBehaviour
{
	public AudioClip Sound;
	private bool hasPlayed;
	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider otherObj)
	{
		if (!hasPlayed)
		{
			// hasPlayed is set before the wait, so entries during it do not play again.
			hasPlayed = true;
			yield return new WaitForSeconds(7);
			GetComponent<AudioSource>().PlayOneShot(Sound);
		}
	}
	public virtual void Main()
	{
	}
}
