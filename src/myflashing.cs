using UnityEngine;
using System.Collections;

// this class is responsible for flashing the renderer of the object
// that this script is attached to.
[System.Serializable]
public class myflashing : MonoBehaviour {
	public virtual IEnumerator Main (){
		{
			// This toggles the Renderer, not a Light, so the object must have a Renderer. The
			// whole run takes 15.1 s: 8 s of slow steps (2+0.3+0.3+0.3+2+0.1+3), then nine 0.1 s
			// steps, a 5 s hold, 0.3 s, and nine more 0.1 s steps.
			GetComponent<Renderer>().enabled=true;
		}
		// this one turns the light off after delay.
		yield return new WaitForSeconds (2);
		{
			// WaitForSeconds counts scaled time, so a timeScale of 0 freezes the pattern.
			GetComponent<Renderer>().enabled=false;
		}
		// this one turns the light on after 0.3 delay.
		yield return new WaitForSeconds (0.3f);
		{
			GetComponent<Renderer>().enabled=true;
		}
		// this one turns the light off after 0.3 delay.
		yield return new WaitForSeconds (0.3f);
		{
			GetComponent<Renderer>().enabled=false;
		}
		// this one turns the light on after 0.3 delay.
		yield return new WaitForSeconds (0.3f);
		{
			GetComponent<Renderer>().enabled=true;
		}
		// this one turns the light off after 2 delay.
		yield return new WaitForSeconds (2);
		{
			GetComponent<Renderer>().enabled=false;
		}
		// this one turns the light on after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=true;
		}
		// this one turns the light off after 3 delay.
		yield return new WaitForSeconds (3);
		{
			// This off period lasts 3 s, the longest dark gap in the sequence.
			GetComponent<Renderer>().enabled=false;
		}
		// this one turns the light on after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=true;
		}
		// this one turns the light off after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			// Each 0.1 s step resolves to whole frames; at 30 fps it lasts about three frames.
			GetComponent<Renderer>().enabled=false;
		}
		// this one turns the light on after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=true;
		}
		// this one turns the light off after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=false;
		}
		// this one turns the light on after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=true;
		}
		// this one turns the light off after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=false;
		}
		// this one turns the light on after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=true;
		}
		// this one turns the light off after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=false;
		}
		// this one turns the light on after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=true;
		}
		// this one turns the light on after 5 delay.
		yield return new WaitForSeconds (5);
		{
			// The renderer is already on, so this step changes nothing. It stays lit for 5.3 s,
			// until the next off.
			GetComponent<Renderer>().enabled=true;
		}
		// this one turns the light off after 0.3 delay.
		yield return new WaitForSeconds (0.3f);
		{
			GetComponent<Renderer>().enabled=false;
		}
		// this one turns the light on after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=true;
		}
		// this one turns the light off after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=false;
		}
		// this one turns the light on after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=true;
		}
		// this one turns the light off after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=false;
		}
		// this one turns the light on after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=true;
		}
		// this one turns the light off after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=false;
		}
		// this one turns the light on after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=true;
		}
		// this one turns the light off after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			GetComponent<Renderer>().enabled=false;
		}
		// this one turns the light on after 0.1 delay.
		yield return new WaitForSeconds (0.1f);
		{
			// The sequence ends with the renderer on, and nothing here restarts it.
			GetComponent<Renderer>().enabled=true;
		}
	}
}
