/*
 * Plays this door's own open and close clips in turn; clicking it enables or disables the
 * coffeexam component on dc.
 */
using UnityEngine;

[System.Serializable]
public class Door4 : MonoBehaviour
{
private int m_LastIndex;

public void OnMouseDown() {
 GameObject.Find("dc").GetComponent<coffeexam>().enabled = !GameObject.Find("dc").GetComponent<coffeexam>().enabled;
}

public void PlayDoorAnim () {
	// A skipped call leaves m_LastIndex unchanged.
	if (!GetComponent<Animation>().isPlaying)
		if (m_LastIndex == 0)
			{
				GetComponent<Animation>().Play ("DoorOpennnn");
				m_LastIndex = 1;
			}
		else
			{
				GetComponent<Animation>().Play ("DoorCloseeee");
				m_LastIndex = 0;
			}
}
}
