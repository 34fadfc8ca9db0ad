/*
 * Finds a waypoint path by best-first search over a grid spaced knotDistance apart in x and z.
 * findPath checks the request and starts findPathEnumerator as a coroutine. Each step takes the
 * cheapest unchecked knot, and checkKnot builds four or eight neighbours, sets their height with
 * calcElevation and filters them through foundTarget and canSetKnot, and addKnot queues the ones
 * kept. The search ends when a neighbour reaches the target, the open list empties, or the value
 * limit cuts it off. The result reaches the caller's callback as a Pathinfo wrapping a Path. The
 * knot lists, start, target and knotThatFoundTarget are instance state, and isCalculating lets
 * only one search run at a time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

namespace BriveVia.AI.Pathfinding
{
    [Serializable]
    public class Pathfinder : MonoBehaviour
    {
        /// <summary>
        /// Open list awaiting expansion and closed list already expanded; findPathEnumerator
        /// replaces both at the start of each search.
        /// </summary>
        private List<PathKnot> uncheckedKnots = new List<PathKnot>(), checkedKnots = new List<PathKnot>();
        /// <summary>
        /// Position of every knot queued through addKnot, so canSetKnot can refuse a second knot at
        /// the same point; the start knot is not recorded here.
        /// </summary>
        private List<Vector3> createdKnotPos = new List<Vector3>();
        [Tooltip("You can use it to detect the Pathfinder used")]
        public string identification = "";
        [HideInInspector]
        public Vector3 target, start;
        /// <summary>
        /// The search stops once the cheapest open knot reaches this value, but only when
        /// limitationBy is MaxValue or Both.
        /// </summary>
        [Tooltip("The maximum value, a knot can have")]
        public int maxValue = 70;
        /// <summary>
        /// Measured from the search's start position; it applies only when limitationBy is Radius
        /// or Both.
        /// </summary>
        [Tooltip("The radius within the Pathfinder tries to find the target")]
        public float searchRadius = 5.0f;
        [Tooltip("The distance between the waypoints")]
        public float knotDistance = 2.0f;
        [Tooltip("The exact distance the knots have from the ground")]
        public float distToGround = 0.5f;
        /// <summary>
        /// A knot counts as arriving when it is strictly closer than this and the line to the
        /// target is not blocked by an obstacle.
        /// </summary>
        [Tooltip("Determines when the path found the target (should be bigger than knot distance)")]
        public float reachedTarget = 3.0f;
        [Tooltip("The minimum distance between a knot and an obstacle")]
        public float minDistToWalls = 1.0f;
        [Tooltip("When on the pathfinder only sets waypoints on the ground")]
        public bool onGroundOnly = true;
        /// <summary>
        /// Defaults to MaxValue, the enum's first member.
        /// </summary>
        public limitationType limitationBy;
        [Tooltip("When turned waypoints get created that are diagonal to each other")]
        public bool canDiagonal;
        /// <summary>
        /// Shared by all Pathfinder instances; the shown code only increments it.
        /// </summary>
        protected static int instances = 0;
        [Tooltip("The tag your obstacles have")]
        public string obstacleTag;
        [HideInInspector]
        public bool isCalculating;
        public Options options;
        /// <summary>
        /// Knot that reached the target in the last search. Its before list runs from the start
        /// knot to itself and backs both getPath and the callback's Path. findPath clears it before
        /// each new search.
        /// </summary>
        [HideInInspector]
        public PathKnot knotThatFoundTarget;

        public readonly string signature = "© Sam Example for BriveVia";
        public readonly string contact = "sam@studio.example or support@studio.example";

        /// <summary>
        /// Callback that receives the result when a search finishes, or at once when findPath
        /// rejects an out-of-range target.
        /// </summary>
        public delegate void foundPath(Pathinfo info);

        /// <summary>
        /// Only the first Pathfinder to start logs the signature line.
        /// </summary>
        void Start()
        {
            if (instances == 0)
            {
                Debug.Log("Pathfinding: " + signature);
            }
            instances++;
            isCalculating = false;
        }

        private IEnumerator pathfinderCoroutine = null;
        /// <summary>
        /// While a search runs, Update also advances the stored enumerator once per frame,
        /// alongside the coroutine StartCoroutine runs on the same object.
        /// </summary>
        void Update()
        {
            if (isCalculating)
            {
                if (pathfinderCoroutine != null)
                {
                    pathfinderCoroutine.MoveNext();
                }
            }
        }

        public void setMaxKnotValue(int value)
        {
            maxValue = value;
        }

        /// <summary>
        /// Accepts whole numbers only, although the field is a float.
        /// </summary>
        public void setKnotDistance(int distance)
        {
            knotDistance = distance;
        }

        /// <summary>
        /// Returns an array copy of the last found path, or null when no search reached the target;
        /// the callback's Path holds an empty list in that case instead.
        /// </summary>
        public PathKnot[] getPath()
        {
            if (knotThatFoundTarget == null)
                return null;
            return knotThatFoundTarget.before.ToArray();
        }

        /// <summary>
        /// Returns silently, without calling back, while a search is already running. A null
        /// callback is only logged. An out-of-range target is answered at once. Otherwise the
        /// previous result is cleared and a new search starts, and its outcome arrives later
        /// through returnMethod.
        /// </summary>
        public void findPath(Vector3 start, Vector3 target, foundPath returnMethod)
        {
            if (isCalculating)
            {
                return;
            }
            pathfinderCoroutine = null;
            if (returnMethod == null)
            {
                if (options.debug && options.debugLevel >= 1)
                {
                    Debug.LogError("the return method is null");
                }
                return;
            }
            // With a radius limit, a target farther than searchRadius is rejected at once: the
            // callback runs with foundPath false, an empty Path and a comment, and isCalculating
            // stays false.
            if (Vector3.Distance(start, target) > searchRadius && rangeLimited())
            {
                if (options.debug && options.debugLevel >= 1)
                {
                    Debug.LogError("the target is not within the search radius");
                }
                Pathinfo tmp = new Pathinfo();
                tmp.foundPath = false;
                tmp.path = new Path(new List<PathKnot>());
                tmp.comment = "the target is not within the search radius";
                returnMethod(tmp);
                return;
            }
            isCalculating = true;
            knotThatFoundTarget = null;
            pathfinderCoroutine = findPathEnumerator(start, target, returnMethod);
            StartCoroutine(pathfinderCoroutine);
        }
        /// <summary>
        /// Runs one search step by step. It resets the shared lists, seeds the open list with the
        /// start knot, then expands the cheapest open knot until the target is reached, the list
        /// empties, or the value limit stops it. It ends by calling returnMethod, with an empty
        /// Path if nothing was found.
        /// </summary>
        IEnumerator findPathEnumerator(Vector3 start, Vector3 target, foundPath returnMethod)
        {
            uncheckedKnots = new List<PathKnot>();
            checkedKnots = new List<PathKnot>();
            createdKnotPos = new List<Vector3>();
            this.target = target;
            this.start = start;

            // Both extra costs stay zero, so the start knot's distToStart is 0.
            int extracostSearch = 0, extraCostTarget = 0;
            // Grid-step counts from start to target. Example: start (0,0,0), target (6,0,4),
            // knotDistance 2 gives distStartX 3 and distStartY 2, so the start knot's value is 5.
            int distStartY = (int)Math.Round(Math.Abs(target.z - start.z) / knotDistance);
            int distStartX = (int)Math.Round(Math.Abs(target.x - start.x) / knotDistance);

            bool pathFound = false;

            // The start knot's before list copies the just-emptied checkedKnots, so it starts
            // empty. It bypasses addKnot, so its position never enters createdKnotPos.
            uncheckedKnots.Add(new PathKnot(new List<PathKnot>(checkedKnots), start, extraCostTarget + extracostSearch, distStartX + distStartY, false));
            while (uncheckedKnots.Count > 0)
            {
                PathKnot lowestKnot = getKnotWithLowestValue();
                if (lowestKnot == null)
                    break;
                // Every knot still open then costs at least maxValue, so the search gives up.
                if (lowestKnot.value >= maxValue && knotValueLimited())
                    break;

                List<PathKnot> finds = checkKnot(lowestKnot);
                foreach (PathKnot wayp in finds)
                {
                    addKnot(wayp);
                    // Queuing stops at the first neighbour flagged foundTarget; neighbours after
                    // it in finds are not added.
                    if (wayp.foundTarget)
                    {
                        pathFound = true;
                        break;
                    }
                }
                // One knot is expanded per step, and the enumerator yields between steps.
                yield return null;
                if (pathFound)
                    break;
            }
            // Cleared before the callback runs, so the callback itself may start a new findPath on
            // this Pathfinder.
            isCalculating = false;
            Pathinfo info = new Pathinfo();
            info.foundPath = pathFound;
            List<PathKnot> path;
            if (knotThatFoundTarget == null)
            {
                path = new List<PathKnot>();
            }
            else
            {
                // The Path wraps this same list object, not a copy, so callers share it with
                // knotThatFoundTarget.before.
                path = knotThatFoundTarget.before;
            }
            info.path = new Path(path);
            returnMethod(info);
            StopCoroutine("findPathEnumerator");
            yield return null;
        }

        private void addKnot(PathKnot k)
        {
            uncheckedKnots.Add(k);
            createdKnotPos.Add(k.position);
        }

        /// <summary>
        /// Accepts a candidate only if it lies within the radius limit, is not already queued, is
        /// not hidden from its parent by an obstacle, and keeps minDistToWalls clearance. The
        /// cheaper tests run first, before any physics query.
        /// </summary>
        private bool canSetKnot(Vector3 lookfrom, Vector3 position)
        {
            if (Vector3.Distance(start, position) > searchRadius && rangeLimited())
                return false;

            // List.Contains compares with Vector3.Equals, which matches components exactly.
            if (createdKnotPos.Contains(position))
                return false;

            Vector3 direction = (position - lookfrom).normalized;
            RaycastHit hit;
            // Only the first collider on the segment from parent to candidate is examined. If it
            // is neither tagged obstacleTag nor an Obstacle answering true, the line counts as
            // clear even when obstacles lie behind it.
            if (Physics.Raycast(lookfrom, direction, out hit, Vector3.Distance(lookfrom, position)))
            {
                if (hit.collider.gameObject.tag == obstacleTag)
                {
                    return false;
                }
                Obstacle obs = hit.collider.gameObject.GetComponent<Obstacle>();
                if (obs != null && obs.isObstacle(this))
                {
                    return false;
                }
            }
            // Any collider overlapping the clearance sphere that is tagged obstacleTag, or is an
            // Obstacle answering true, rejects the candidate.
            foreach (Collider wall in Physics.OverlapSphere(position, minDistToWalls))
            {
                if (wall.gameObject.tag == obstacleTag)
                {
                    return false;
                }
                Obstacle obs = wall.gameObject.GetComponent<Obstacle>();
                if (obs != null && obs.isObstacle(this))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True for MaxValue and Both.
        /// </summary>
        public bool knotValueLimited()
        {
            return limitationBy == limitationType.Both || limitationBy == limitationType.MaxValue;
        }

        /// <summary>
        /// True for Radius and Both.
        /// </summary>
        public bool rangeLimited()
        {
            return limitationBy == limitationType.Both || limitationBy == limitationType.Radius;
        }

        /// <summary>
        /// Starts from maxValue, so it returns maxValue when the open list is empty or no knot is
        /// below it. The search loop uses getKnotWithLowestValue instead.
        /// </summary>
        public float GetLowestKnotValue()
        {

            float lowestValue = maxValue;
            foreach (PathKnot knot in uncheckedKnots)
            {
                if (knot.value < lowestValue)
                {
                    lowestValue = knot.value;
                }
            }
            return lowestValue;
        }

        /// <summary>
        /// Exact float comparison; returns the first match in list order, or null.
        /// </summary>
        public PathKnot getNextKnotWithValue(float value)
        {
            foreach (PathKnot knot in uncheckedKnots)
            {
                if (knot.value == value)
                {
                    return knot;
                }
            }
            return null;
        }

        /// <summary>
        /// Linear scan of the open list. On ties the earlier knot is kept, so among equal values
        /// the knot queued first is expanded first. Returns null only when the list is empty.
        /// </summary>
        public PathKnot getKnotWithLowestValue()
        {
            PathKnot lowest = null;
            foreach (PathKnot knot in uncheckedKnots)
            {
                if (lowest == null)
                    lowest = knot;
                else if (knot.value < lowest.value)
                    lowest = knot;
            }
            return lowest;
        }

        /// <summary>
        /// Needs both conditions: distance strictly below reachedTarget, and no obstacle as the
        /// first collider on the straight line to the target. Example with reachedTarget 3: a knot
        /// 2.5 away with a clear line counts, one exactly 3.0 away does not.
        /// </summary>
        private bool foundTarget(PathKnot knot, Vector3 target)
        {
            if (Vector3.Distance(knot.position, target) < reachedTarget)
            {
                Vector3 direction = (target - knot.position).normalized;
                RaycastHit hit;
                if (Physics.Raycast(knot.position, direction, out hit, Vector3.Distance(knot.position, target)))
                {
                    if (hit.collider.gameObject.tag == obstacleTag)
                    {
                        return false;
                    }
                    Obstacle obs = hit.collider.gameObject.GetComponent<Obstacle>();
                    if (obs != null && obs.isObstacle(this))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Expands one knot. For each of the four axis steps, plus four diagonals when canDiagonal
        /// is on, it builds a neighbour one knotDistance away, sets its height and price, and tests
        /// it against the target and canSetKnot; accepted neighbours are returned. If several
        /// neighbours reach the target, the last one checked is left in knotThatFoundTarget.
        /// </summary>
        public List<PathKnot> checkKnot(PathKnot knot)
        {
            // These distances are measured from each neighbour's own position, so a step toward the
            // target gets a lower value.
            Func<Vector3, int> distStartY = p => (int)Math.Round(Math.Abs(p.z - start.z) / knotDistance);
            Func<Vector3, int> distStartX = p => (int)Math.Round(Math.Abs(p.x - start.x) / knotDistance);
            Func<Vector3, int> distEndY = p => (int)Math.Round(Math.Abs(p.z - target.z) / knotDistance);
            Func<Vector3, int> distEndX = p => (int)Math.Round(Math.Abs(p.x - target.x) / knotDistance);
            Vector3 thisPos;
            PathKnot newWayp;
            List<PathKnot> wayps = new List<PathKnot>();
            // +z-Direction
            List<PathKnot> curBefore = new List<PathKnot>(knot.before);
            curBefore.Add(knot);
            thisPos = knot.position;
            thisPos.z = thisPos.z + knotDistance;
            // If no surface lies above or below, elev is NaN. With onGroundOnly off, the neighbour
            // then keeps its parent's height; otherwise NaN stays and the neighbour is skipped.
            float elev = calcElevation(thisPos);
            thisPos.y = (float.IsNaN(elev) && !onGroundOnly) ? thisPos.y : elev; // Einstellung möglich, ob die Wegpunkte auf dem Boden gesetzt sein sollen, oder ob sie frei im Raum sind
            // Example: start (0,0,0), target (6,0,4), knotDistance 2, parent at start. The +z
            // neighbour at z=2 gets distToStart 0+1 and distToTarget 3+1, and with one knot before
            // it the value is 1+4+0+1 plus 1, which is 7.
            newWayp = new PathKnot(new List<PathKnot>(curBefore), thisPos, distStartY(thisPos) + distStartX(thisPos), distEndX(thisPos) + distEndY(thisPos), false);
            if (!float.IsNaN(thisPos.y))
            {
                // Only a neighbour that canSetKnot accepts can reach the target.
                if (foundTarget(newWayp, target) && canSetKnot(knot.position, thisPos))
                {
                    knotThatFoundTarget = newWayp;
                    newWayp.before.Add(newWayp); // wird zum Weg hinzugefügt, damit am Ende des Pfades das Ziel enthalten ist
                    newWayp.foundTarget = true;
                }
                // canSetKnot runs again here, so an accepted target knot is also returned, which
                // is how findPathEnumerator sees its foundTarget flag.
                if (canSetKnot(knot.position, thisPos))
                    wayps.Add(newWayp);
            }

            // -z-Direction
            thisPos = knot.position;
            thisPos.z = thisPos.z - knotDistance;
            elev = calcElevation(thisPos);
            thisPos.y = (float.IsNaN(elev) && !onGroundOnly) ? thisPos.y : elev; // Einstellung möglich, ob die Wegpunkte auf dem Boden gesetzt sein sollen, oder ob sie frei im Raum sind
            newWayp = new PathKnot(new List<PathKnot>(curBefore), thisPos, distStartY(thisPos) + distStartX(thisPos), distEndX(thisPos) + distEndY(thisPos), false);
            if (!float.IsNaN(thisPos.y))
            {
                if (foundTarget(newWayp, target) && canSetKnot(knot.position, thisPos))
                {
                    knotThatFoundTarget = newWayp;
                    newWayp.before.Add(newWayp); // wird zum Weg hinzugefügt, damit am Ende des Pfades das Ziel enthalten ist
                    newWayp.foundTarget = true;
                }
                if (canSetKnot(knot.position, thisPos))
                    wayps.Add(newWayp);
            }
            // +x-Direction
            thisPos = knot.position;
            thisPos.x = thisPos.x + knotDistance;
            elev = calcElevation(thisPos);
            thisPos.y = (float.IsNaN(elev) && !onGroundOnly) ? thisPos.y : elev; // Einstellung möglich, ob die Wegpunkte auf dem Boden gesetzt sein sollen, oder ob sie frei im Raum sind
            newWayp = new PathKnot(new List<PathKnot>(curBefore), thisPos, distStartY(thisPos) + distStartX(thisPos), distEndX(thisPos) + distEndY(thisPos), false);
            if (!float.IsNaN(thisPos.y))
            {
                if (foundTarget(newWayp, target) && canSetKnot(knot.position, thisPos))
                {
                    knotThatFoundTarget = newWayp;
                    newWayp.before.Add(newWayp); // wird zum Weg hinzugefügt, damit am Ende des Pfades das Ziel enthalten ist
                    newWayp.foundTarget = true;
                }
                if (canSetKnot(knot.position, thisPos))
                    wayps.Add(newWayp);
            }

            // -x-Direction
            thisPos = knot.position;
            thisPos.x = thisPos.x - knotDistance;
            elev = calcElevation(thisPos);
            thisPos.y = (float.IsNaN(elev) && !onGroundOnly) ? thisPos.y : elev; // Einstellung möglich, ob die Wegpunkte auf dem Boden gesetzt sein sollen, oder ob sie frei im Raum sind
            newWayp = new PathKnot(new List<PathKnot>(curBefore), thisPos, distStartY(thisPos) + distStartX(thisPos), distEndX(thisPos) + distEndY(thisPos), false);
            if (!float.IsNaN(thisPos.y))
            {
                if (foundTarget(newWayp, target) && canSetKnot(knot.position, thisPos))
                {
                    knotThatFoundTarget = newWayp;
                    newWayp.before.Add(newWayp); // wird zum Weg hinzugefügt, damit am Ende des Pfades das Ziel enthalten ist
                    newWayp.foundTarget = true;
                }
                if (canSetKnot(knot.position, thisPos))
                    wayps.Add(newWayp);
            }

            // Diagonal neighbours are priced with diagonal true, which adds extraForDiagonal once
            // plus once per knot before them.
            if (canDiagonal)
            {
                // diagonal positions
                thisPos = knot.position;
                thisPos.x = thisPos.x - knotDistance;
                thisPos.z = thisPos.z - knotDistance;
                elev = calcElevation(thisPos);
                thisPos.y = (float.IsNaN(elev) && !onGroundOnly) ? thisPos.y : elev; // Einstellung möglich, ob die Wegpunkte auf dem Boden gesetzt sein sollen, oder ob sie frei im Raum sind
                newWayp = new PathKnot(new List<PathKnot>(curBefore), thisPos, distStartY(thisPos) + distStartX(thisPos), distEndX(thisPos) + distEndY(thisPos), true);
                if (!float.IsNaN(thisPos.y))
                {
                    if (foundTarget(newWayp, target) && canSetKnot(knot.position, thisPos))
                    {
                        knotThatFoundTarget = newWayp;
                        newWayp.before.Add(newWayp); // wird zum Weg hinzugefügt, damit am Ende des Pfades das Ziel enthalten ist
                        newWayp.foundTarget = true;
                    }
                    if (canSetKnot(knot.position, thisPos))
                        wayps.Add(newWayp);
                }

                thisPos = knot.position;
                thisPos.x = thisPos.x + knotDistance;
                thisPos.z = thisPos.z - knotDistance;
                elev = calcElevation(thisPos);
                thisPos.y = (float.IsNaN(elev) && !onGroundOnly) ? thisPos.y : elev; // Einstellung möglich, ob die Wegpunkte auf dem Boden gesetzt sein sollen, oder ob sie frei im Raum sind
                newWayp = new PathKnot(new List<PathKnot>(curBefore), thisPos, distStartY(thisPos) + distStartX(thisPos), distEndX(thisPos) + distEndY(thisPos), true);
                if (!float.IsNaN(thisPos.y))
                {
                    if (foundTarget(newWayp, target) && canSetKnot(knot.position, thisPos))
                    {
                        knotThatFoundTarget = newWayp;
                        newWayp.before.Add(newWayp); // wird zum Weg hinzugefügt, damit am Ende des Pfades das Ziel enthalten ist
                        newWayp.foundTarget = true;
                    }
                    if (canSetKnot(knot.position, thisPos))
                        wayps.Add(newWayp);
                }

                thisPos = knot.position;
                thisPos.x = thisPos.x - knotDistance;
                thisPos.z = thisPos.z + knotDistance;
                elev = calcElevation(thisPos);
                thisPos.y = (float.IsNaN(elev) && !onGroundOnly) ? thisPos.y : elev; // Einstellung möglich, ob die Wegpunkte auf dem Boden gesetzt sein sollen, oder ob sie frei im Raum sind
                newWayp = new PathKnot(new List<PathKnot>(curBefore), thisPos, distStartY(thisPos) + distStartX(thisPos), distEndX(thisPos) + distEndY(thisPos), true);
                if (!float.IsNaN(thisPos.y))
                {
                    if (foundTarget(newWayp, target) && canSetKnot(knot.position, thisPos))
                    {
                        knotThatFoundTarget = newWayp;
                        newWayp.before.Add(newWayp); // wird zum Weg hinzugefügt, damit am Ende des Pfades das Ziel enthalten ist
                        newWayp.foundTarget = true;
                    }
                    if (canSetKnot(knot.position, thisPos))
                        wayps.Add(newWayp);
                }

                thisPos = knot.position;
                thisPos.x = thisPos.x + knotDistance;
                thisPos.z = thisPos.z + knotDistance;
                elev = calcElevation(thisPos);
                thisPos.y = (float.IsNaN(elev) && !onGroundOnly) ? thisPos.y : elev; // Einstellung möglich, ob die Wegpunkte auf dem Boden gesetzt sein sollen, oder ob sie frei im Raum sind
                newWayp = new PathKnot(new List<PathKnot>(curBefore), thisPos, distStartY(thisPos) + distStartX(thisPos), distEndX(thisPos) + distEndY(thisPos), true);
                if (!float.IsNaN(thisPos.y))
                {
                    if (foundTarget(newWayp, target) && canSetKnot(knot.position, thisPos))
                    {
                        knotThatFoundTarget = newWayp;
                        newWayp.before.Add(newWayp); // wird zum Weg hinzugefügt, damit am Ende des Pfades das Ziel enthalten ist
                        newWayp.foundTarget = true;
                    }
                    if (canSetKnot(knot.position, thisPos))
                        wayps.Add(newWayp);
                }
            }
            // Removing the knot from the open list keeps getKnotWithLowestValue from picking it
            // again.
            knot.isChecked = true;
            uncheckedKnots.Remove(knot);
            checkedKnots.Add(knot);
            return wayps;
        }

        /// <summary>
        /// Casts straight up first, then straight down, with no length limit, and returns the hit
        /// height plus distToGround. A surface above the point therefore wins over ground below it;
        /// NaN means neither ray hit.
        /// </summary>
        public float calcElevation(Vector3 pos)
        {
            RaycastHit hit;
            if (Physics.Raycast(pos, Vector3.up, out hit, Mathf.Infinity))
            {
                return hit.point.y + distToGround;
            } else if (Physics.Raycast(pos, Vector3.down, out hit, Mathf.Infinity))
            {
                return hit.point.y + distToGround;
            }
            return float.NaN;
        }


        /// <summary>
        /// Draws the last found path in alternating white and black segments, a wire sphere for
        /// wall clearance and, when the radius limit applies, one for the search radius. Both
        /// spheres are centred on the object's transform, not on the search's start.
        /// </summary>
        private void OnDrawGizmos()
        {
            if (options.drawGizmos)
            {
                if (knotThatFoundTarget != null && options.gizmoOptions.drawPath)
                {
                    if (knotThatFoundTarget.before != null)
                    {
                        Color color = Color.white;
                        for (int i = 0; i < knotThatFoundTarget.before.Count - 1; i++)
                        {
                            Gizmos.color = color;
                            Gizmos.DrawLine(knotThatFoundTarget.before[i].position, knotThatFoundTarget.before[i + 1].position);
                            color = (color == Color.white) ? Color.black : Color.white;
                        }
                    }
                }
                if (options.gizmoOptions.drawHitbox)
                {
                    Gizmos.color = Color.green;
                    Gizmos.DrawWireSphere(transform.position, minDistToWalls);
                }
                if (rangeLimited() && options.gizmoOptions.drawSearchRadius)
                {
                    Gizmos.color = Color.blue;
                    Gizmos.DrawWireSphere(transform.position, searchRadius);
                }
            }
        }
    }

    /// <summary>
    /// Keeps the list reference it is given without copying it. getPath hands out an array copy;
    /// getPathList returns the shared list itself.
    /// </summary>
    public class Path
    {
        private List<PathKnot> knots = new List<PathKnot>();

        public Path(List<PathKnot> knots)
        {
            this.knots = knots;
        }

        public PathKnot[] getPath()
        {
            return knots.ToArray();
        }

        public List<PathKnot> getPathList()
        {
            return knots;
        }
    }

    /// <summary>
    /// Result passed to the foundPath callback. comment is set only when findPath rejects a target
    /// outside the search radius.
    /// </summary>
    public class Pathinfo
    {
        public Path path;
        public bool foundPath;
        public string comment;
    }
}
