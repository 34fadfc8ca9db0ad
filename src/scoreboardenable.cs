/*
 * Start turns this object on, then switches it off again a tenth of a second later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scoreboardenable : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        gameObject.active = true;
        // Keeps the object active for about 0.1 seconds before deactivating it.
        yield return new WaitForSeconds(0.1f);
        gameObject.active = false;
    }

    public virtual void Main()
    {
    }
}
