// Stand-in for the Unity engine (not the real one): box physics and cameras. BoxCollider, an
// axis-aligned box around its transform's position, is the one shape; rays and sphere overlaps
// test against it. Rigidbody velocity is moved by the frame step.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        internal Vector3 Min => transform.position + center - size / 2;
        internal Vector3 Max => transform.position + center + size / 2;

        internal bool Overlaps(BoxCollider o) =>
            Min.x < o.Max.x && o.Min.x < Max.x && Min.y < o.Max.y && o.Min.y < Max.y && Min.z < o.Max.z && o.Min.z < Max.z;
    }

    public class CharacterController : Collider { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool freezeRotation;
        public float mass = 1f;
        /// <summary>
        /// The velocity changes at once in this stub, unlike Unity, which applies the force in the
        /// next physics step.
        /// </summary>
        public void AddForce(Vector3 force) => velocity += force * (Time.fixedDeltaTime / mass);
    }

    public struct RaycastHit
    {
        public Vector3 point, normal;
        public float distance;
        public Collider collider;
        public Transform transform => collider != null ? collider.transform : null;
    }

    public static class Physics
    {
        internal static IEnumerable<Collider> Colliders() =>
            Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToArray();

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) => Raycast(origin, direction, out hitInfo, Mathf.Infinity);

        /// <summary>
        /// The nearest box that the ray enters within maxDistance; a box the ray starts inside is
        /// not hit.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = float.PositiveInfinity };
            Vector3 d = direction.normalized;
            // Only BoxColliders are tested, here and in OverlapSphere, so a CharacterController is
            // never hit, unlike Unity, where it blocks rays as a capsule.
            foreach (BoxCollider box in Colliders().OfType<BoxCollider>())
            {
                float near = float.NegativeInfinity, far = float.PositiveInfinity;
                int axis = -1;
                bool miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    float o = Get(origin, i), dir = Get(d, i), lo = Get(box.Min, i), hi = Get(box.Max, i);
                    if (Math.Abs(dir) < 1e-9f) { miss = o < lo || o > hi; continue; }
                    float t1 = (lo - o) / dir, t2 = (hi - o) / dir;
                    if (t1 > t2) (t1, t2) = (t2, t1);
                    if (t1 > near) { near = t1; axis = i; }
                    far = Math.Min(far, t2);
                    miss = near > far;
                }
                if (miss || axis < 0 || near < 0 || near > maxDistance || near >= hitInfo.distance) continue;
                Vector3 normal = Vector3.zero;
                float sign = Get(d, axis) > 0 ? -1 : 1;
                if (axis == 0) normal.x = sign; else if (axis == 1) normal.y = sign; else normal.z = sign;
                hitInfo = new RaycastHit { point = origin + d * near, normal = normal, distance = near, collider = box };
            }
            return hitInfo.collider != null;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius) =>
            Colliders().OfType<BoxCollider>().Where(b =>
            {
                Vector3 min = b.Min, max = b.Max;
                Vector3 closest = new Vector3(Math.Clamp(position.x, min.x, max.x), Math.Clamp(position.y, min.y, max.y), Math.Clamp(position.z, min.z, max.z));
                return Vector3.Distance(closest, position) <= radius;
            }).ToArray();

        static float Get(Vector3 v, int i) => i == 0 ? v.x : i == 1 ? v.y : v.z;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public static Camera main =>
            Engine.objects.Where(g => g.activeInHierarchy && g.tag == "MainCamera").SelectMany(g => g.components.OfType<Camera>()).FirstOrDefault(c => c.enabled);

        /// <summary>Perspective ray from the camera through a screen point (pixels, y up).</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), half = Screen.height / 2f;
            Vector3 local = new Vector3((position.x - Screen.width / 2f) / half * tan, (position.y - half) / half * tan, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }
}
