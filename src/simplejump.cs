using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(Rigidbody))]
public class simplejump : MonoBehaviour
{
    public CharacterController characterMotor;

    public void OnGUI()
    {
        // GUI.Button is true for a single frame, so each tap lifts the object by one unit upward
        // in world space at once.
        if(GUI.Button(new Rect((Screen.width * 0.83f),(Screen.height * 0.87f),(Screen.width * 0.17f),Screen.height / 7.5f),"JUMP"))
        transform.Translate(0,1,0,Space.World);
        
    }
}
