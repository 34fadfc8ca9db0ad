/*
 * Quits the application five seconds after anything enters its trigger.
 */
using UnityEngine;
public class goldfredlose : MonoBehaviour
{
	public virtual void Start()
	{
	}
	public virtual System.Collections.IEnumerator OnTriggerEnter()
	{
		yield return new WaitForSeconds(5);
		Application.Quit();
	}
	public virtual void Main()
	{
	}
}
