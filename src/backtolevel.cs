/*
 * Three seconds after anything enters this trigger, loads the MobileDemoJoystick scene.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class backtolevel : MonoBehaviour
{
public IEnumerator OnTriggerEnter () {
yield return new WaitForSeconds(3);
Application.LoadLevel ("MobileDemoJoystick");
}
}
