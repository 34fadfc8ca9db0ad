using UnityEngine;

// Walks its object along its own forward axis, which AI turns toward the player.
[System.Serializable]
public class EnemyScript : MonoBehaviour {
	public float speed = 1f;

	public virtual void Update (){
		transform.position += transform.forward * speed * Time.deltaTime;
	}
}
