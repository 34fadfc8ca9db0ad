/*
 * Cycles four cameras through timed cross-fades. Update schedules DoFade, which flips swap and
 * passes the cameras to ScreenWipe.use.CrossFade in one of two orders.
 */
using UnityEngine;
using System.Collections;

public class CrossFadeExample : MonoBehaviour
{
    public Camera camera1;
    public Camera camera2;
    public Camera camera3;
    public Camera camera4;
    public float fadeTime = 2f;
    public float period = .7f;

    public float nextActionTime = 0;

    bool inProgress = false;
    bool swap = false;

    void Update()
    {
        if (Time.time > nextActionTime)
        {
            // DoFade is started once every period; a start during a fade does nothing.
            nextActionTime = Time.time + period;StartCoroutine(DoFade());
        }
    }

    IEnumerator DoFade()
    {
        // inProgress is cleared only after CrossFade finishes, so overlapping starts exit at once.
        if (inProgress) yield break;
        inProgress = true;
		swap = !swap;
        // swap true gives camera1, camera2, camera3, camera4; swap false gives camera2, camera3,
        // camera4, camera1.
        yield return StartCoroutine(ScreenWipe.use.CrossFade(!swap ? camera2 : camera1, !swap ? camera3 :camera2, !swap ? camera4 : camera3, !swap ? camera1 : camera4, fadeTime));

        inProgress = false;
    }
}
