/*
 * Main waits three seconds and then loads the scene named online.
 */
using System;
using UnityEngine;

[Serializable]
public class Wait : MonoBehaviour
{
    public virtual System.Collections.IEnumerator Main()
    {
        yield return new WaitForSeconds(3);
        Application.LoadLevel("online");
    }
}
