/*
 * Works like Door with its own clip names; a click flips whether dc's coffeexam runs.
 */
using UnityEngine;

[System.Serializable]
public class Door2 : MonoBehaviour
{
/// <summary>
/// 0 means the next accepted call opens the door; 1 means it closes it.
/// </summary>
private int m_LastIndex;

public void OnMouseDown() {
 GameObject.Find("dc").GetComponent<coffeexam>().enabled = !GameObject.Find("dc").GetComponent<coffeexam>().enabled;
}

public void PlayDoorAnim () {
	if (!GetComponent<Animation>().isPlaying)
		if (m_LastIndex == 0)
			{
				GetComponent<Animation>().Play ("DoorOpenn");
				m_LastIndex = 1;
			}
		else
			{
				GetComponent<Animation>().Play ("DoorClosee");
				m_LastIndex = 0;
			}
}
}
