/*
 * Each frame, turns this object toward the object tagged Player. That target is found once in
 * Start.
 */
using UnityEngine;
using System;

[Serializable]
public class AI : MonoBehaviour {
	public Transform target;
	public int rotSpeed;
	public Transform myTransform;
	public AI () {
		rotSpeed = 3;
	}
	public virtual void Awake () {
		myTransform = transform;
	}
	public virtual void Start () {
		this.target = GameObject.FindWithTag ("Player").transform;
	}
	public virtual void Update () {
		// The blend factor is rotSpeed times frame time. With rotSpeed 3 at 60 fps it is 0.05, so
		// each frame closes five percent of the remaining angle.
		myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (this.target.position - myTransform.position), rotSpeed * Time.deltaTime);
	}
	public virtual void Main () {
	}
}
