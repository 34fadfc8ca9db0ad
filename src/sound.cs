/*
 * Plays Sound on the first trigger entry only; hasPlayed makes later entries do nothing.
 */
using UnityEngine;
public class sound : MonoBehaviour
{
	public AudioClip Sound;
	private bool hasPlayed;
	public virtual void OnTriggerEnter(Collider otherObj)
	{
		if (!hasPlayed)
		{
			GetComponent<AudioSource>().PlayOneShot(Sound);
			hasPlayed = true;
		}
	}
	public virtual void Main()
	{
	}
}
