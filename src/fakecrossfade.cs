/*
 * Alternates two cameras through ScreenWipe.use.CrossFade on a timer. The swap flag sets their
 * order, and inProgress skips a start while a fade runs.
 */
using UnityEngine;
using System.Collections;

public class fakecrossfade : MonoBehaviour
{
    public Camera camera1;
    public Camera camera2;
	public Camera dick;
    public float fadeTime = 2f;
    public float period = .7f;

    public int nextActionTime = 0;

    bool inProgress = false;
    bool swap = false;

    void Update()
    {
        if (Time.time > nextActionTime)
        {
            // The cast cuts the next time to a whole second: at Time.time 4.5 with period 0.7, it
            // becomes 5.
            nextActionTime = (int)(Time.time + period);StartCoroutine(DoFade());
        }
    }

    IEnumerator DoFade()
    {
        if (inProgress) yield break;
        inProgress = true;
		swap = !swap;
        // camera1 goes first when swap is true, camera2 when it is false.
        yield return StartCoroutine(ScreenWipe.use.CrossFade(!swap ? camera2 : camera1, !swap ? camera1 : camera2, fadeTime));

        inProgress = false;
    }
}
