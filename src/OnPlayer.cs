/*
 * On Start, enables PlayerMovement, Shoot and OnlineHealth from this object or an ancestor,
 * switching on the movement, shooting and health scripts.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class OnPlayer : MonoBehaviour
{
    /// <summary>
    /// Each lookup walks up the hierarchy, so every component must exist on this object or a
    /// parent.
    /// </summary>
    public virtual void Start()
    {
        ((PlayerMovement)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(PlayerMovement)), typeof(PlayerMovement))).enabled = true;
        ((Shoot)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(Shoot)), typeof(Shoot))).enabled = true;
        ((OnlineHealth)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(OnlineHealth)), typeof(OnlineHealth))).enabled = true;
    }

    public virtual void Main()
    {
    }
}
