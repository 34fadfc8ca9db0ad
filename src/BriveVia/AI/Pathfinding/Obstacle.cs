/*
 * Component that marks its object as an obstacle; subclasses can override isObstacle per
 * pathfinder.
 */
using UnityEngine;

namespace BriveVia.AI.Pathfinding
{
    public class Obstacle : MonoBehaviour
    {
        public virtual bool isObstacle(Pathfinder pathfinder)
        {
            return true;
        }
    }
}
