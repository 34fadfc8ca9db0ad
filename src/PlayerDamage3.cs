/*
 * Keeps a regenerating hit point pool that PlayerDamage lowers, after shieldSkill is subtracted,
 * and shows it with HUD labels and a fading damage overlay. Each hit resets a timer that Update
 * copies into the overlay alpha; reaching zero starts Die, which hides and disables everything
 * under this object and spawns deadReplacement.
 */
using System.Collections.Generic;
[UnityEngine.ExecuteInEditMode()]
public class PlayerDamage3 : UnityEngine.MonoBehaviour {
  public float hitPoints = 100f;
  public float TimeToRestart = 4f;
  public int regenerationSkill;
  public int shieldSkill;
  public UnityEngine.AudioClip painSound;
  public UnityEngine.AudioClip die;
  public UnityEngine.Transform deadReplacement;
  public UnityEngine.GUISkin mySkin;
  private UnityEngine.GameObject radar;
  public int maxHitPoints;
  public UnityEngine.Texture damageTexture;
  private float time;
  private float alpha;
  private bool deathStarted;
  private ScoreManager scoreManager;
  public void Start() {
    this.maxHitPoints = (int)this.hitPoints;
    this.alpha = 0;
  }
  public void Update() {
    if (!(this.time <= 0)) this.time -= UnityEngine.Time.deltaTime;
    this.alpha = this.time;
    // Regenerates regenerationSkill points per second, e.g. skill 2 lifts 90 to about 92 in a
    // second; overshoot is clamped back.
    if (!(this.hitPoints > this.maxHitPoints)) this.hitPoints += UnityEngine.Time.deltaTime*this.regenerationSkill;
    if (!(this.hitPoints <= this.maxHitPoints)) {
      this.hitPoints = this.maxHitPoints;
    }
  }
  public void PlayerDamage(int damage) {
    // Hits are ignored only once hit points are negative; at exactly zero damage still applies.
    if (!(this.hitPoints >= 0)) return;
    // Shield absorbs a flat amount: 10 damage with shield 3 removes 7; with shield 10 or more the
    // hit has no effect, not even sound.
    damage -= this.shieldSkill;
    if (damage > 0) {
      this.hitPoints -= damage;
      // PlayOneShot's scale is multiplied by the source volume, so 1/volume plays the clip at
      // about full level: volume 0.5 gives scale 2.
      this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.painSound, 1/this.GetComponent<UnityEngine.AudioSource>().volume);
      this.time = 2f;
      if (!(this.hitPoints > 0)) {
        this.StartCoroutine(this.Die());
      }
    }
  }
  public System.Collections.IEnumerator Die() {
    if (this.deathStarted) yield break;
    this.deathStarted = true;
    if (this.die != null && this.deadReplacement != null) {
      UnityEngine.AudioSource.PlayClipAtPoint(this.die, this.transform.position);
    }
    // This component is disabled too, ending its Update and HUD; the coroutine still continues, as
    // disabling a behaviour does not stop its coroutines.
    UnityEngine.Component[] behaviours = this.GetComponentsInChildren(typeof(UnityEngine.MonoBehaviour));
    for(int index = 0; index < behaviours.Length; index++) {
      UnityEngine.MonoBehaviour obj = behaviours[index] as UnityEngine.MonoBehaviour;
      if (obj != null) {
        obj.enabled = false;
      }
    }
    UnityEngine.Component[] renderers = this.GetComponentsInChildren(typeof(UnityEngine.Renderer));
    for(int i = 0; i < renderers.Length; ++i) {
      ((UnityEngine.Renderer)(renderers[i])).enabled = false;
    }
    UnityEngine.Object.Instantiate(this.deadReplacement, this.transform.position, this.transform.rotation);
    yield return new UnityEngine.WaitForSeconds(this.TimeToRestart);
  }
  public void OnGUI() {
    UnityEngine.GUI.skin = this.mySkin;
    UnityEngine.GUIStyle myStyle = this.mySkin.customStyles[0];
    UnityEngine.GUI.Label(new UnityEngine.Rect(40, UnityEngine.Screen.height - 50, 60, 60), " Health: ");
    UnityEngine.GUI.Label(new UnityEngine.Rect(100, UnityEngine.Screen.height - 50, 60, 60), string.Empty + this.hitPoints.ToString("F0"), myStyle);
    UnityEngine.GUI.color = new UnityEngine.Color(1f, 1f, 1f, this.alpha);
    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), this.damageTexture);
  }
}
