/*
 * Draws a menu overlay on every GUI pass: an icon, a version label, a trailer button that opens a
 * web page, and a two-state panel in the bottom-left corner. The flags oy and donate record which
 * state is showing. The bottom-left button, which uses the empty style and is covered by the
 * promo1 texture, switches the panel from the teaser to the notes text and back.
 */
using UnityEngine;

[System.Serializable]
public class promo : MonoBehaviour
{
public Texture promo1;
public Texture icon;
public GUIStyle skin;
public GUIStyle style;
/// <summary>
/// True while the notes text is showing; the teaser button sets it and the second button clears it.
/// </summary>
public bool donate = false;
/// <summary>
/// True while the teaser is showing; it starts true, so the teaser appears first.
/// </summary>
public bool oy = true;
public GUIStyle empty;

public void Start () {

}

/// <summary>
/// OnGUI may run several times per frame, once for each GUI event, so the flags rather than any
/// local variable carry the panel state between passes.
/// </summary>
public void OnGUI() {
// All rects are fractions of the screen, so the layout scales with it; Screen.height / 6 is 100
// pixels on a 600-pixel-high screen.
GUI.DrawTexture(new Rect((Screen.width * 0.74f),(Screen.height * 0.12f),(Screen.width * 0.09f),Screen.height / 6), icon);
GUI.Label(new Rect((Screen.width * 0.97f),(Screen.height * 0.01f),(Screen.width * 0.7f),Screen.height / 7.1f),"v.1.0", skin);
// Application.OpenURL hands the page to the system browser when the button is clicked.
if(GUI.Button(new Rect((Screen.width * 0.15f),(Screen.height * 0.85f),(Screen.width * 0.15f),Screen.height / 6),"Old Wacky Trailer", style))
Application.OpenURL("http://adf.ly/1G08SE");

if(oy == true)
{

// The texture is drawn afterwards over the same rect, so it covers this empty-styled button, and
// the button still takes the click.
if(GUI.Button(new Rect(Screen.width * 0,(Screen.height * 0.85f),(Screen.width * 0.13f),Screen.height / 6),"", empty))
{
donate = true;
oy = false;
}
GUI.DrawTexture(new Rect(Screen.width * 0,(Screen.height * 0.85f),(Screen.width * 0.13f),Screen.height / 6), promo1);
// This box is 0.15 of the width against the button's 0.13, so the caption overhangs the image
// slightly.
GUI.Label(new Rect((Screen.width * 0),(Screen.height * 0.85f),(Screen.width * 0.15f),Screen.height / 6),"MAP 2 Coming Soon!", skin);
}

if(donate == true)
{


// Uses the same rect as the teaser button, so clicking the same spot switches back.
if(GUI.Button(new Rect((Screen.width * 0),(Screen.height * 0.85f),(Screen.width * 0.13f),Screen.height / 6),"", empty))
{
oy = true;
donate = false;
}
else
{
// Keeps oy false on every pass while the notes stay open, so the teaser block stays hidden.
oy = false;
}
// Each note line sits 5% of the height below the previous one, running from 5% to 65%.
GUI.Label(new Rect(Screen.width * 0,(Screen.height * 0.05f),(Screen.width * 0.1f),Screen.height / 6),"Things to note:", skin);
GUI.Label(new Rect(Screen.width * 0,(Screen.height * 0.1f),(Screen.width * 0.1f),Screen.height / 6),"Currently, this multiplayer server only allows up to 20 CCU!", skin);
GUI.Label(new Rect(Screen.width * 0,(Screen.height * 0.15f),(Screen.width * 0.1f),Screen.height / 6),"This means only 20 players can be on the server simultaneously!", skin);
GUI.Label(new Rect(Screen.width * 0,(Screen.height * 0.2f),(Screen.width * 0.1f),Screen.height / 6),"In order to increase the amount of players online, a bigger server plan would need to be purchased.", skin);
GUI.Label(new Rect(Screen.width * 0,(Screen.height * 0.25f),(Screen.width * 0.1f),Screen.height / 6),"A way to achieve this goal rather quickly would be to donate via Paypal @robin.vale@mail.example.", skin);
GUI.Label(new Rect(Screen.width * 0,(Screen.height * 0.30f),(Screen.width * 0.1f),Screen.height / 6),"Once a big plan is purchased , everyone can play online simuntaneously!", skin);
GUI.Label(new Rect(Screen.width * 0,(Screen.height * 0.35f),(Screen.width * 0.1f),Screen.height / 6),"This also takes away the Multiplayer Mode fee!", skin);
GUI.Label(new Rect(Screen.width * 0,(Screen.height * 0.40f),(Screen.width * 0.1f),Screen.height / 6),"Be sure to spread the word to get things done quickly! Thanks for your support and have a nice day! (:", skin);
GUI.Label(new Rect(Screen.width * 0,(Screen.height * 0.45f),(Screen.width * 0.1f),Screen.height / 6),"-----------------------------------------------------------------------------------------------------------------", skin);
GUI.Label(new Rect(Screen.width * 0,(Screen.height * 0.50f),(Screen.width * 0.1f),Screen.height / 6),"Also, my name is Robin Vale, NOT Morgan Hale, I am not trying to impersonate him.", skin);
GUI.Label(new Rect(Screen.width * 0,(Screen.height * 0.55f),(Screen.width * 0.1f),Screen.height / 6),"This is a fan-made game, and ALL credit goes to Morgan Hale for Main Idea , etc.", skin);
GUI.Label(new Rect(Screen.width * 0,(Screen.height * 0.60f),(Screen.width * 0.1f),Screen.height / 6),"If you want to add ideas to the game, email me @robin.vale@mail.example or kik me", skin);
GUI.Label(new Rect(Screen.width * 0,(Screen.height * 0.65f),(Screen.width * 0.1f),Screen.height / 6),"That is all my friends, enjoy your day", skin);
}
}
}
