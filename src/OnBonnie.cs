/*
 * On Start, enables PlayerMovement, Bonnieshoot and BonnyHealth from this object or an ancestor,
 * switching on the movement, shooting and health scripts.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class OnBonnie : MonoBehaviour
{
    /// <summary>
    /// Each lookup walks up the hierarchy, so every component must exist on this object or a
    /// parent.
    /// </summary>
    public virtual void Start()
    {
        ((PlayerMovement)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(PlayerMovement)), typeof(PlayerMovement))).enabled = true;
        ((Bonnieshoot)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(Bonnieshoot)), typeof(Bonnieshoot))).enabled = true;
        ((BonnyHealth)RuntimeServices.Coerce(gameObject.GetComponentInParent(typeof(BonnyHealth)), typeof(BonnyHealth))).enabled = true;
    }

    public virtual void Main()
    {
    }
}
