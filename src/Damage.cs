/// <summary>
/// Turns contacts with the player into damage on a shared Health component. Each trigger entry by a
/// "Player"-tagged collider lowers health and flashes a red overlay; once health is gone, Update
/// shows the afterhealth death screen and removes this component.
/// </summary>
public class Damage : UnityEngine.MonoBehaviour {
  public int damage = 10;
  public float damageTimer;
  public Health healthScript;
  public UnityEngine.AudioClip deathSound;
  public UnityEngine.AudioClip pain;
  public UnityEngine.Texture redWindow;
  private float hitEffectTime;
  public void Update() {
    if (!(this.healthScript.healthPoints > 0)) {
      ((afterhealth)(UnityEngine.GameObject.Find("DAMAGE").GetComponent(typeof(afterhealth)))).enabled = true;
      this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.deathSound);
      // Removing this component stops Update from running again, so the death clip and the screen
      // switch happen once.
      UnityEngine.Object.Destroy(this);
    }
  }
  public void OnTriggerEnter(UnityEngine.Collider other) {
    if (other.tag == "Player") {
      this.hitEffectTime = 1;
      this.healthScript.healthPoints = this.healthScript.healthPoints - this.damage;
      this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.pain);
    }
  }
  public void OnGUI() {
    this.hitEffectTime -= UnityEngine.Time.deltaTime;
    if (!(this.hitEffectTime <= 0)) UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), this.redWindow);
  }
}
