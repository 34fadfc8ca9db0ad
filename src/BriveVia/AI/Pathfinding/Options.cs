/*
 * Serializable settings for a Pathfinder. Pathfinder logs errors only when debug is on and
 * debugLevel is at least 1, and OnDrawGizmos reads drawGizmos and the gizmoOptions flags to choose
 * which of the path, hitbox sphere and search-radius sphere it draws.
 */
using UnityEngine;
using System;

namespace BriveVia.AI.Pathfinding
{
    [Serializable]
    public class Options
    {
        [Tooltip("Errors, Warnings and Messages will be logged when true")]
        public bool debug = true;
        [Tooltip("Sets what should be outputs for. When debugLevel is 1 only Infos will be shown, if its 2 Infos and Warnings, if it is 3 Infos, Warnings and Errors")]
        public int debugLevel = 3;
        [Tooltip("When on you can see the path in the editor")]
        public bool drawGizmos = true;
        public GizmoOptions gizmoOptions;
    }

    [Serializable]
    public class GizmoOptions
    {
        public bool drawSearchRadius = true;
        public bool drawHitbox = true;
        public bool drawPath = true;
    }
}
