/*
 * Plays this door's open and close clips in turn, ignoring calls while either clip is still
 * playing.
 */
using UnityEngine;

[System.Serializable]
public class Door3 : MonoBehaviour
{
private int m_LastIndex;


public void PlayDoorAnim () {
	if (!GetComponent<Animation>().isPlaying)
		if (m_LastIndex == 0)
			{
				GetComponent<Animation>().Play ("DoorOpennn");
				m_LastIndex = 1;
			}
		else
			{
				GetComponent<Animation>().Play ("DoorCloseee");
				m_LastIndex = 0;
			}
}
}
