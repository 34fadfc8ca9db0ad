/*
 * Alternates this door's own open and close clips on each idle call; a click toggles dc's
 * coffeexam, pausing or resuming its Update.
 */
using UnityEngine;

[System.Serializable]
public class Door5 : MonoBehaviour
{
private int m_LastIndex;

public void OnMouseDown() {
 GameObject.Find("dc").GetComponent<coffeexam>().enabled = !GameObject.Find("dc").GetComponent<coffeexam>().enabled;
}

public void PlayDoorAnim () {
	if (!GetComponent<Animation>().isPlaying)
		if (m_LastIndex == 0)
			{
				// Starting from 0, this opens the door and sets 1, so the next idle call closes
				// it.
				GetComponent<Animation>().Play ("DoorOpennnnn");
				m_LastIndex = 1;
			}
		else
			{
				GetComponent<Animation>().Play ("DoorCloseeeee");
				m_LastIndex = 0;
			}
}
}
