/*
 * Keeps one public kill counter for each of the four animatronics and the guard, and one death
 * counter for each animatronic but none for the guard; each message method adds one to its
 * counter, and OnGUI shows all the counts in a single label.
 */
using UnityEngine;

// Sits on the object named Score; the health scripts send it one message per kill and death.
[System.Serializable]
public class ScoreManager : MonoBehaviour {
	public int freddyScore;
	public int chicaScore;
	public int foxyScore;
	public int bonnieScore;
	public int playerScore;
	public int freddyDeaths;
	public int chicaDeaths;
	public int bonnieDeaths;
	public int foxyDeaths;

	public void FreddyScore () { freddyScore++; }
	public void ChicaScore () { chicaScore++; }
	public void FoxyScore () { foxyScore++; }
	public void BonnieScore () { bonnieScore++; }
	public void PlayerScore () { playerScore++; }
	public void FreddyDeath () { freddyDeaths++; }
	public void ChicaDeath () { chicaDeaths++; }
	public void BonnieDeath () { bonnieDeaths++; }
	public void FoxyDeath () { foxyDeaths++; }

	public void OnGUI () {
		// The label sits 1% in from the top-left corner and spans 30% of the screen each way: on a
		// 1920×1080 screen it starts at (19.2, 10.8) and is 576×324.
		GUI.Label(new Rect(Screen.width * 0.01f, Screen.height * 0.01f, Screen.width * 0.3f, Screen.height * 0.3f),
			"Kills - Freddy: " + freddyScore + " Chica: " + chicaScore + " Foxy: " + foxyScore + " Bonnie: " + bonnieScore + " Guard: " + playerScore +
			"\nDeaths - Freddy: " + freddyDeaths + " Chica: " + chicaDeaths + " Bonnie: " + bonnieDeaths + " Foxy: " + foxyDeaths);
	}
}
