/*
 * On Start, plays one randomly chosen clip from bulletSounds on the attached AudioSource, then
 * destroys this object ten seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class RandomSound : MonoBehaviour
{
    public AudioClip[] bulletSounds;

    public float audioRicochetteLength = 0.2f;

    public virtual void Start()
    {
        StartCoroutine(PlaySounds());
    }

    public virtual IEnumerator PlaySounds()
    {
        // The index runs from 0 to Length - 1, so bulletSounds must not be empty.
        this.GetComponent<AudioSource>().clip = bulletSounds[UnityEngine.Random.Range(0, bulletSounds.Length)];
        this.GetComponent<AudioSource>().Play();
        // The wait is a fixed ten seconds, whatever the length of the clip.
        yield return new WaitForSeconds(10);
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
