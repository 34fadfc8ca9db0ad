using System.Collections;
using UnityEngine;

[System.Serializable]
public class toLoad : MonoBehaviour
{
    /// <summary>
    /// Waits one second before switching to the scene named Load.
    /// </summary>
    public IEnumerator Start () {
        yield return new WaitForSeconds(1);
        Application.LoadLevel("Load");
    }
}
