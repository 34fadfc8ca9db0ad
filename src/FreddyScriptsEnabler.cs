/*
 * On Start, enables PlayerMovement, Freddyshoot and FreddyHealth from this object or an ancestor,
 * using FreddyHealth where the GF variant uses GFHealth.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class FreddyScriptsEnabler : MonoBehaviour
{
    /// <summary>
    /// Each lookup walks up the hierarchy, so every component must be present on this object or a
    /// parent.
    /// </summary>
    public virtual void Start()
    {
        ((PlayerMovement)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(PlayerMovement)), typeof(PlayerMovement))).enabled = true;
        ((Freddyshoot)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(Freddyshoot)), typeof(Freddyshoot))).enabled = true;
        ((FreddyHealth)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(FreddyHealth)), typeof(FreddyHealth))).enabled = true;
    }

    public virtual void Main()
    {
    }
}
