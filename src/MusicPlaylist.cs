/*
 * Plays soundClips in order when the m key is held. playNextMusic blocks new starts until the
 * current clip's length has passed; the index then advances and wraps back to zero.
 */
using UnityEngine;
[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class MusicPlaylist : MonoBehaviour
{
	public AudioClip[] soundClips;
	private int musicNumber;
	private bool playNextMusic;
	public MusicPlaylist()
	{
		soundClips = new AudioClip[3];
		playNextMusic = true;
	}
	public virtual void Update()
	{
		if (Input.GetKey("m") && playNextMusic)
		{
			StartCoroutine(PlayTheNextMusic());
		}
	}
	public virtual System.Collections.IEnumerator PlayTheNextMusic()
	{
		playNextMusic = false;
		GetComponent<AudioSource>().clip = soundClips[musicNumber];
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
		playNextMusic = true;
		musicNumber = musicNumber + 1;
		// With three clips, the index runs 0, 1, 2, then back to 0.
		if (musicNumber == soundClips.Length)
		{
			musicNumber = 0;
		}
	}
	public virtual void Main()
	{
	}
}
