/*
 * On Start, enables PlayerMovement, FoxyShoot and FoxyHealth from this object or an ancestor,
 * switching on the movement, shooting and health scripts.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class OnFoxy : MonoBehaviour
{
    /// <summary>
    /// Each lookup walks up the hierarchy, so every component must exist on this object or a
    /// parent.
    /// </summary>
    public virtual void Start()
    {
        ((PlayerMovement)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(PlayerMovement)), typeof(PlayerMovement))).enabled = true;
        ((FoxyShoot)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(FoxyShoot)), typeof(FoxyShoot))).enabled = true;
        ((FoxyHealth)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(FoxyHealth)), typeof(FoxyHealth))).enabled = true;
    }

    public virtual void Main()
    {
    }
}
