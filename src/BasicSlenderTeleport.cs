using UnityEngine;

// While enabled, every interval seconds it moves its object distance units behind the Player.
[System.Serializable]
public class BasicSlenderTeleport : MonoBehaviour {
	public float interval = 5f;
	public float distance = 5f;
	private float timer;

	public virtual void Update (){
		timer += Time.deltaTime;
		if (timer >= interval){
			timer = 0;
			Transform player = GameObject.FindWithTag("Player").transform;
			transform.position = player.position - player.forward * distance;
		}
	}
}
