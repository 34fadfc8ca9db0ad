/*
 * Each frame, drives the Rigidbody backward along its facing at 10 units per second.
 */
using UnityEngine;
public class BackwardMover : MonoBehaviour
{
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		GetComponent<Rigidbody>().velocity = transform.forward * -10;
	}
	public virtual void Main()
	{
	}
}
