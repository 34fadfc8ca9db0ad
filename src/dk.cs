/*
 * Five seconds after anything enters this trigger, loads the playground scene.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class dk : MonoBehaviour
{
public IEnumerator OnTriggerEnter () {
yield return new WaitForSeconds(5);
Application.LoadLevel ("playground");
}
}
