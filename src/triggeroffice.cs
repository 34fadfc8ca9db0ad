/*
 * Hides a second area's lights, meshes and colliders while the object named Player is inside this
 * trigger, and switches them back on when it leaves. Every object is found by name with
 * GameObject.Find on each call, so renaming one in the scene breaks this script at run time
 * without any compile error. redtv is also switched by triggerevents, so its state at any moment
 * is whatever the last of those calls set.
 */
using UnityEngine;

[System.Serializable]
public class triggeroffice : MonoBehaviour
{
/// <summary>
/// The name test is an exact, case-sensitive string match against the entering object's name.
/// </summary>
public void OnTriggerEnter (Collider myTrigger) {
    if(myTrigger.gameObject.name == "Player")
    {
    // These entries switch Light components rather than renderers, so the surrounding objects stop
    // being lit while their meshes stay as they are.
    GameObject.Find("freddylight").GetComponent<Light>().enabled = false;
    GameObject.Find("chicalight").GetComponent<Light>().enabled = false;
    GameObject.Find("bunnylight").GetComponent<Light>().enabled = false;
	// The mesh list follows; each GetComponent needs the named object to carry that component
	// type, or the call throws.
	GameObject.Find("Freddyfazbear").GetComponent<Renderer>().enabled = false;
    GameObject.Find("bearlight").GetComponent<Light>().enabled = false;
    GameObject.Find("Building").GetComponent<Renderer>().enabled = false;
    GameObject.Find("doorplayground").GetComponent<Renderer>().enabled = false;
    GameObject.Find("HEAD").GetComponent<Renderer>().enabled = false;
    GameObject.Find("BODY").GetComponent<Renderer>().enabled = false;
    GameObject.Find("BOT").GetComponent<Renderer>().enabled = false;
    GameObject.Find("front").GetComponent<Renderer>().enabled = false;
    GameObject.Find("front_001").GetComponent<Renderer>().enabled = false;
    GameObject.Find("front_002").GetComponent<Renderer>().enabled = false;
    GameObject.Find("officefloor").GetComponent<Renderer>().enabled = false;
    // triggerevents also switches this renderer on entry and exit, so the two triggers share it.
    GameObject.Find("redtv").GetComponent<Renderer>().enabled = false;
	GameObject.Find("nosefreddy").GetComponent<Renderer>().enabled = false;
	
	// Switching these colliders off lets the player pass through the floor, walls and roof pieces
	// listed here while inside the trigger.
	GameObject.Find("front").GetComponent<Collider>().enabled = false;
	GameObject.Find("front_001").GetComponent<Collider>().enabled = false;
	GameObject.Find("officefloor").GetComponent<Collider>().enabled = false;
	// top1 to top10 are ten separate lookups; adding another piece requires a line here and a
	// matching one in OnTriggerExit.
	GameObject.Find("top1").GetComponent<Collider>().enabled = false;
	GameObject.Find("top2").GetComponent<Collider>().enabled = false;
	GameObject.Find("top3").GetComponent<Collider>().enabled = false;
	GameObject.Find("top4").GetComponent<Collider>().enabled = false;
	GameObject.Find("top5").GetComponent<Collider>().enabled = false;
	GameObject.Find("top6").GetComponent<Collider>().enabled = false;
	GameObject.Find("top7").GetComponent<Collider>().enabled = false;
	GameObject.Find("top8").GetComponent<Collider>().enabled = false;
	GameObject.Find("top9").GetComponent<Collider>().enabled = false;
	GameObject.Find("top10").GetComponent<Collider>().enabled = false;
	GameObject.Find("roof").GetComponent<Collider>().enabled = false;
	// Names containing spaces, such as chica 1, must match the scene object exactly, spaces
	// included.
	GameObject.Find("chica 1").GetComponent<Collider>().enabled = false;
	GameObject.Find("bonny 1").GetComponent<Collider>().enabled = false;
    }
}

/// <summary>
/// Runs when the collider leaves the trigger and applies the same exact Player name check before
/// switching anything back on.
/// </summary>
public void OnTriggerExit (Collider myTrigger) {
if(myTrigger.gameObject.name == "Player")
    {
    // Lights are restored first, then renderers, then colliders; each step is a plain assignment,
    // so the order does not matter.
    GameObject.Find("freddylight").GetComponent<Light>().enabled = true;
    GameObject.Find("chicalight").GetComponent<Light>().enabled = true;
    GameObject.Find("bunnylight").GetComponent<Light>().enabled = true;
	GameObject.Find("Freddyfazbear").GetComponent<Renderer>().enabled = true;
    GameObject.Find("bearlight").GetComponent<Light>().enabled = true;
    GameObject.Find("Building").GetComponent<Renderer>().enabled = true;
    GameObject.Find("doorplayground").GetComponent<Renderer>().enabled = true;
    GameObject.Find("HEAD").GetComponent<Renderer>().enabled = true;
    GameObject.Find("BODY").GetComponent<Renderer>().enabled = true;
    GameObject.Find("BOT").GetComponent<Renderer>().enabled = true;
    GameObject.Find("front").GetComponent<Renderer>().enabled = true;
    GameObject.Find("front_001").GetComponent<Renderer>().enabled = true;
    GameObject.Find("front_002").GetComponent<Renderer>().enabled = true;
    GameObject.Find("officefloor").GetComponent<Renderer>().enabled = true;
	GameObject.Find("nosefreddy").GetComponent<Renderer>().enabled = true;
	
	// Restoring these colliders lets the floor and roof pieces block movement again once the
	// player is outside.
	GameObject.Find("front").GetComponent<Collider>().enabled = true;
	GameObject.Find("front_001").GetComponent<Collider>().enabled = true;
	GameObject.Find("officefloor").GetComponent<Collider>().enabled = true;
	GameObject.Find("top1").GetComponent<Collider>().enabled = true;
	GameObject.Find("top2").GetComponent<Collider>().enabled = true;
	GameObject.Find("top3").GetComponent<Collider>().enabled = true;
	GameObject.Find("top4").GetComponent<Collider>().enabled = true;
	GameObject.Find("top5").GetComponent<Collider>().enabled = true;
	GameObject.Find("top6").GetComponent<Collider>().enabled = true;
	GameObject.Find("top7").GetComponent<Collider>().enabled = true;
	GameObject.Find("top8").GetComponent<Collider>().enabled = true;
	GameObject.Find("top9").GetComponent<Collider>().enabled = true;
	GameObject.Find("top10").GetComponent<Collider>().enabled = true;
	GameObject.Find("roof").GetComponent<Collider>().enabled = true;
	GameObject.Find("chica 1").GetComponent<Collider>().enabled = true;
	GameObject.Find("bonny 1").GetComponent<Collider>().enabled = true;
    }   
}
}
