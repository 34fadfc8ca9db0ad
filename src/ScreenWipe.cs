using UnityEngine;
using System.Collections;

// Switches between cameras over a given time; the blended picture is the renderer's part.
public class ScreenWipe : MonoBehaviour
{
    public static ScreenWipe use;

    void Awake()
    {
        use = this;
    }

    // Turns cam2 on, and cam1 off once the time has passed.
    public IEnumerator CrossFade(Camera cam1, Camera cam2, float time)
    {
        cam2.enabled = true;
        yield return new WaitForSeconds(time);
        cam1.enabled = false;
    }

    // cam1 to cam2 and cam3 to cam4 together; ends when both have.
    public IEnumerator CrossFade(Camera cam1, Camera cam2, Camera cam3, Camera cam4, float time)
    {
        Coroutine first = StartCoroutine(CrossFade(cam1, cam2, time));
        Coroutine second = StartCoroutine(CrossFade(cam3, cam4, time));
        yield return first;
        yield return second;
    }
}
