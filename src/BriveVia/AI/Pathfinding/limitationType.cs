/*
 * Chooses which limits bound a search: knot value, radius from start, both, or neither.
 */
using System;

namespace BriveVia.AI.Pathfinding
{
    [Serializable]
	public enum limitationType
	{
        MaxValue, Radius, Both, None
	}
}
