/*
 * On Start, enables the PlayerMovement, Freddyshoot and GFHealth components found on this object
 * or its ancestors.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class FreddyGFScriptsEnabler : MonoBehaviour
{
    /// <summary>
    /// GetComponentInParent searches this object first and then upward, so all three components
    /// must exist somewhere in that chain.
    /// </summary>
    public virtual void Start()
    {
        ((PlayerMovement)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(PlayerMovement)), typeof(PlayerMovement))).enabled = true;
        ((Freddyshoot)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(Freddyshoot)), typeof(Freddyshoot))).enabled = true;
        ((GFHealth)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(GFHealth)), typeof(GFHealth))).enabled = true;
    }

    public virtual void Main()
    {
    }
}
