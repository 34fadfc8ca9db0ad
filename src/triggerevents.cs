/*
 * Hides a room's contents while the object named Player is inside this trigger and restores them
 * when it leaves. On entry it switches off a light, the renderers of a set of props, several
 * colliders and a particle renderer, each looked up by name with GameObject.Find. On exit it
 * switches the same objects back on, in a slightly different order. The two lists must name the
 * same objects, or something stays off after the player leaves.
 */
using UnityEngine;

[System.Serializable]
public class triggerevents : MonoBehaviour
{
/// <summary>
/// Only an object named exactly Player counts; any other collider entering changes nothing.
/// </summary>
public void OnTriggerEnter (Collider myTrigger) {
    if(myTrigger.gameObject.name == "Player")
    {
    // Find searches the scene on every call. If a name is not found or the object is inactive, it
    // returns null, the GetComponent call then throws, and the remaining lines do not run.
    GameObject.Find("roomlight").GetComponent<Light>().enabled = false;
    GameObject.Find("tble").GetComponent<Renderer>().enabled = false;
    GameObject.Find("Bigtv").GetComponent<Renderer>().enabled = false;
    GameObject.Find("vcr").GetComponent<Renderer>().enabled = false;
    GameObject.Find("vcr2").GetComponent<Renderer>().enabled = false;
    GameObject.Find("ok").GetComponent<Renderer>().enabled = false;
    GameObject.Find("cirkle").GetComponent<Renderer>().enabled = false;
    GameObject.Find("stand").GetComponent<Renderer>().enabled = false;
    GameObject.Find("case").GetComponent<Renderer>().enabled = false;
    GameObject.Find("wings").GetComponent<Renderer>().enabled = false;
    GameObject.Find("spiderweb").GetComponent<Renderer>().enabled = false;
    GameObject.Find("spiderweb2").GetComponent<Renderer>().enabled = false;
    GameObject.Find("black").GetComponent<Renderer>().enabled = false;
    GameObject.Find("blkplane").GetComponent<Renderer>().enabled = false;
    GameObject.Find("redtv").GetComponent<Renderer>().enabled = false;
	
	// Colliders are switched off as well as renderers, so these objects no longer block movement
	// or take raycast hits.
	GameObject.Find("blkplane").GetComponent<Collider>().enabled = false;
	GameObject.Find("black").GetComponent<Collider>().enabled = false;
	GameObject.Find("invisi").GetComponent<Collider>().enabled = false;
	GameObject.Find("spiderweb").GetComponent<Collider>().enabled = false;
	GameObject.Find("roof").GetComponent<Collider>().enabled = false;
	// The legacy ParticleRenderer is switched off here, which stops the particles from being
	// drawn.
	GameObject.Find("particle 1").GetComponent<ParticleRenderer>().enabled = false;
	GameObject.Find("back door").GetComponent<Collider>().enabled = false;
	GameObject.Find("back door2").GetComponent<Collider>().enabled = false;
    } 
}

/// <summary>
/// Undoes OnTriggerEnter for the same Player check, and renaming any object in the scene requires
/// the matching string here too.
/// </summary>
public void OnTriggerExit (Collider myTrigger) {
if(myTrigger.gameObject.name == "Player")
    {
    GameObject.Find("roomlight").GetComponent<Light>().enabled = true;
    GameObject.Find("tble").GetComponent<Renderer>().enabled = true;
    GameObject.Find("Bigtv").GetComponent<Renderer>().enabled = true;
    GameObject.Find("vcr").GetComponent<Renderer>().enabled = true;
    GameObject.Find("vcr2").GetComponent<Renderer>().enabled = true;
    GameObject.Find("ok").GetComponent<Renderer>().enabled = true;
    GameObject.Find("cirkle").GetComponent<Renderer>().enabled = true;
    GameObject.Find("stand").GetComponent<Renderer>().enabled = true;
    GameObject.Find("case").GetComponent<Renderer>().enabled = true;
    GameObject.Find("wings").GetComponent<Renderer>().enabled = true;
    GameObject.Find("spiderweb").GetComponent<Renderer>().enabled = true;
    GameObject.Find("spiderweb2").GetComponent<Renderer>().enabled = true;
    GameObject.Find("black").GetComponent<Renderer>().enabled = true;
    GameObject.Find("blkplane").GetComponent<Renderer>().enabled = true;
    GameObject.Find("redtv").GetComponent<Renderer>().enabled = true;
	
	GameObject.Find("blkplane").GetComponent<Collider>().enabled = true;
	GameObject.Find("black").GetComponent<Collider>().enabled = true;
	GameObject.Find("invisi").GetComponent<Collider>().enabled = true;
	GameObject.Find("spiderweb").GetComponent<Collider>().enabled = true;
	GameObject.Find("roof").GetComponent<Collider>().enabled = true;
    GameObject.Find("back door").GetComponent<Collider>().enabled = true;
    GameObject.Find("particle 1").GetComponent<ParticleRenderer>().enabled = true;
	GameObject.Find("back door2").GetComponent<Collider>().enabled = true;
    }   
}
}
