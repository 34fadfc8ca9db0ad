/// <summary>
/// Pushes a rotation-locked rigidbody forward and right in its own frame each physics step until
/// its speed reaches maxSpeed.
/// </summary>
public class PlayerMovement : UnityEngine.MonoBehaviour {
  public float maxSpeed = 7f;
  public float force = 8f;
  public void Awake() {
    this.GetComponent<UnityEngine.Rigidbody>().freezeRotation = true;
  }
  public void FixedUpdate() {
    // With force 8 the two pushes sum to about 11.3 along the diagonal.
    if (!(this.GetComponent<UnityEngine.Rigidbody>().velocity.magnitude >= this.maxSpeed)) {
      this.GetComponent<UnityEngine.Rigidbody>().AddForce(this.transform.rotation*UnityEngine.Vector3.forward*this.force);
      this.GetComponent<UnityEngine.Rigidbody>().AddForce(this.transform.rotation*UnityEngine.Vector3.right*this.force);
    }
  }
}
