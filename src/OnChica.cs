/*
 * On Start, enables PlayerMovement, Chicashoot and ChicaHealth from this object or an ancestor,
 * switching on the movement, shooting and health scripts.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class OnChica : MonoBehaviour
{
    /// <summary>
    /// Each lookup walks up the hierarchy, so every component must exist on this object or a
    /// parent.
    /// </summary>
    public virtual void Start()
    {
        ((PlayerMovement)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(PlayerMovement)), typeof(PlayerMovement))).enabled = true;
        ((Chicashoot)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(Chicashoot)), typeof(Chicashoot))).enabled = true;
        ((ChicaHealth)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(ChicaHealth)), typeof(ChicaHealth))).enabled = true;
    }

    public virtual void Main()
    {
    }
}
