/*
 * Plays run at 10 seconds, runn at 15 and scare at 16 after the object starts, each new clip
 * replacing the last.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class foxyanims : MonoBehaviour
{
public IEnumerator Start () {
yield return new WaitForSeconds(10);
GetComponent<Animation>().Play ("run");
yield return new WaitForSeconds(5);
GetComponent<Animation>().Play ("runn");
yield return new WaitForSeconds(1);
GetComponent<Animation>().Play ("scare");
}
}
