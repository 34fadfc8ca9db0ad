/// <summary>
/// Holds the health value that Damage lowers and watches, keeps it between 0 and 100 and draws it
/// as a whole number near the top right. The first time it reaches zero, Die marks the death and
/// sets a menu time; OnGUI also covers the screen red while it stays at zero.
/// </summary>
public class Health : UnityEngine.MonoBehaviour {
  public UnityEngine.GUISkin guiSkin;
  public UnityEngine.Texture2D blackTexture;
  public PlayerDamage3 playerHealth;
  public UnityEngine.Texture redWindow;
  private bool dead;
  public UnityEngine.Texture deadTexture;
  public float menuDelay;
  private float menuTime;
  public float healthPoints;
  public void Start() {
    this.playerHealth = ((PlayerDamage3)(this.GetComponent(typeof(PlayerDamage3))));
  }
  public void Update() {
    // Out-of-range values are clamped: -15 becomes 0 and 130 becomes 100.
    if (!(this.healthPoints >= 0)) this.healthPoints = 0;
    if (!(this.healthPoints <= 100)) this.healthPoints = 100;
    if (!(this.healthPoints > 0)) {
      this.healthPoints = 0;
      if (!this.dead) this.Die();
    }
  }
  public void Die() {
    this.dead = true;
    this.menuTime = UnityEngine.Time.time + this.menuDelay;
  }
  public void OnGUI() {
    UnityEngine.GUI.skin = this.guiSkin;
    if (!(this.healthPoints > 0)) UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), this.redWindow);
    UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width*.862f, UnityEngine.Screen.height*0, UnityEngine.Screen.width*.15f, UnityEngine.Screen.height/8), this.healthPoints.ToString("F0"));
  }
}
