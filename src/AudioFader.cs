/*
 * Fades the attached AudioSource out over fadeTime seconds from Start, lerping its volume one
 * frame at a time.
 */
using UnityEngine;
public class AudioFader : MonoBehaviour
{
	public float fadeTime = 4f;
	public virtual void Start()
	{
		StartCoroutine(FadeAudio(fadeTime, Fade.Out));
	}
	public virtual System.Collections.IEnumerator FadeAudio(float timer, Fade fadeType)
	{
		float start = fadeType == Fade.In ? 0 : 1f;
		float end = fadeType == Fade.In ? 1f : 0;
		float i = 0;
		// Example: fadeTime 4 gives step 0.25, so i passes 1 after about four seconds.
		float step = 1f / timer;
		while (i <= 1f)
		{
			i += step * Time.deltaTime;
			GetComponent<AudioSource>().volume = Mathf.Lerp(start, end, i);
			yield return null;
		}
	}
	public virtual void Main()
	{
	}
}
