// Stand-in for UnityEngine's physics: sphere colliders, Physics.Raycast and Physics.OverlapSphere;
// Rigidbody keeps its state only.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;      // local
        public float radius = 0.5f;

        internal Vector3 worldCenter { get { return transform.position + transform.rotation * center; } }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        // the nearest collider of an active object on the ray, triggers and colliders the ray starts in left out
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 way = direction.normalized;
            foreach (SphereCollider sphere in Engine.Active<SphereCollider>().Where(s => !s.isTrigger))
            {
                Vector3 from = origin - sphere.worldCenter;
                float b = Vector3.Dot(from, way);
                float c = Vector3.Dot(from, from) - sphere.radius * sphere.radius;
                float distance = -b - MathF.Sqrt(b * b - c);
                if (c > 0f && b * b >= c && distance >= 0f && distance <= maxDistance)
                {
                    maxDistance = distance;
                    hitInfo.collider = sphere;
                }
            }
            return hitInfo.collider != null;
        }

        // the colliders of active objects that the sphere touches, triggers included
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            return Engine.Active<SphereCollider>().Where(s => Vector3.Distance(s.worldCenter, position) <= s.radius + radius).ToArray();
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public bool freezeRotation;
    }
}
