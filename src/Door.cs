/*
 * Plays a door's open and close clips in turn, and a click toggles the coffeexam component on the
 * object named dc.
 */
using UnityEngine;

[System.Serializable]
public class Door : MonoBehaviour
{
private int m_LastIndex;

public void OnMouseDown() {
 GameObject.Find("dc").GetComponent<coffeexam>().enabled = !GameObject.Find("dc").GetComponent<coffeexam>().enabled;
}

public void PlayDoorAnim () {
	// Calls that arrive while a clip is still running are ignored.
	if (!GetComponent<Animation>().isPlaying)
		if (m_LastIndex == 0)
			{
				 GetComponent<Animation>().Play ("DoorOpen");
				m_LastIndex = 1;
			}
		else
			{
				 GetComponent<Animation>().Play ("DoorClose");
				m_LastIndex = 0;
			}
}
}
