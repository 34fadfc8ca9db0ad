/*
 * Each frame, plays the anim clip unless Fire2 is held, in which case it cross-fades to
 * IdleAnimAXE.
 */
using System;
using UnityEngine;

[Serializable]
public class BreathAnim : MonoBehaviour
{
    public string anim = "DrawUnsil";

    public virtual void Update()
    {
        if (!Input.GetButton("Fire2")) this.GetComponent<Animation>().Play(anim);
        else this.GetComponent<Animation>().CrossFade("IdleAnimAXE");
    }

    public virtual void Main()
    {
    }
}
