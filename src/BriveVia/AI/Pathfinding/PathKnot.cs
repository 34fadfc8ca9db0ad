/*
 * Search node holding a position, the chain of knots leading to it, and a value the search
 * minimises. The constructor prices the node from grid distances and path length; the search sets
 * isChecked and foundTarget later.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace BriveVia.AI.Pathfinding
{
    [Serializable]
    public class  PathKnot
    {
        public float value;
        public int pathknotsBefore;
        public Vector3 position = Vector3.zero;
        public List<PathKnot> before;

        public bool isChecked, foundTarget;


        public static float extraForDiagonal = 1f;


        public PathKnot(List<PathKnot> before, Vector3 position, int distToStart, int distToTarget, bool diagonal)
        {
            this.before = before;
            this.pathknotsBefore = before.Count;
            // Example: 3 knots before, distToStart 2, distToTarget 4, not diagonal gives 2+4+0+3 =
            // 9, then the loop adds 3×1, so value is 12; path length is counted twice.
            float val = distToStart + distToTarget + (diagonal ? extraForDiagonal : 0) + pathknotsBefore;
            foreach (PathKnot pk in before)
            {
                val += 1 + (diagonal ? extraForDiagonal : 0);
            }
            value = val;
            this.position = position;
        }
    }
}
