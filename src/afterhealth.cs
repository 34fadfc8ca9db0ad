/// <summary>
/// Death screen enabled by Damage: it keeps three scene objects hidden and draws a full-screen
/// texture with a button that reloads the first scene.
/// </summary>
public class afterhealth : UnityEngine.MonoBehaviour {
  public UnityEngine.Texture deadTexture;
  public UnityEngine.GameObject Overlay;
  public UnityEngine.GameObject power;
  public UnityEngine.GameObject switchscene;
  public void Update() {
    // Runs every frame while enabled, so these objects stay inactive even if something else
    // reactivates them.
    this.switchscene.active = false;
    this.Overlay.active = false;
    this.power.active = false;
  }
  public void OnGUI() {
    //Draw the GUI textures for when we are dead
    if (this.deadTexture != null) UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), this.deadTexture);
    //draw the buttons
    if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width/2 - 100, UnityEngine.Screen.height/2 - 20, 200, 40), "Try Again?")) UnityEngine.Application.LoadLevel(0);
  }
}
