// Stand-in for Unity: camera rays, sphere colliders, rigidbodies and trigger messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction * (1 / direction.magnitude);
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class Rigidbody : Component
    {
        public bool freezeRotation;
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The ray from the camera along its forward; the scripts ask only for the viewport's centre.
        /// </summary>
        public Ray ViewportPointToRay(Vector3 position)
        {
            return new Ray(transform.position, transform.forward);
        }
    }

    public static class Physics
    {
        internal static readonly HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

        /// <summary>
        /// The nearest sphere the ray meets within maxDistance; a sphere the ray starts in is not hit.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = maxDistance };
            foreach (SphereCollider sphere in Spheres())
            {
                Vector3 toCentre = sphere.transform.position - ray.origin;
                float along = Vector3.Dot(toCentre, ray.direction);
                float squaredMiss = Vector3.Dot(toCentre, toCentre) - along * along;
                float squaredRadius = sphere.radius * sphere.radius;
                if (toCentre.magnitude < sphere.radius || along < 0 || squaredMiss > squaredRadius)
                {
                    continue;
                }
                float distance = along - (float)Math.Sqrt(squaredRadius - squaredMiss);
                if (distance <= hitInfo.distance)
                {
                    hitInfo = new RaycastHit { collider = sphere, distance = distance };
                }
            }
            return hitInfo.collider != null;
        }

        /// <summary>
        /// When a collider whose object has a Rigidbody starts to overlap a trigger, both objects'
        /// scripts get OnTriggerEnter with the other collider.
        /// </summary>
        internal static void CheckTriggers()
        {
            SphereCollider[] spheres = Spheres();
            foreach (SphereCollider body in spheres.Where(s => s.GetComponent<Rigidbody>() != null))
            {
                foreach (SphereCollider trigger in spheres.Where(s => s.isTrigger && s.gameObject != body.gameObject))
                {
                    Tuple<Collider, Collider> pair = Tuple.Create<Collider, Collider>(body, trigger);
                    if ((body.transform.position - trigger.transform.position).magnitude >= body.radius + trigger.radius)
                    {
                        touching.Remove(pair);
                    }
                    else if (touching.Add(pair))
                    {
                        body.gameObject.Send("OnTriggerEnter", trigger);
                        trigger.gameObject.Send("OnTriggerEnter", body);
                    }
                }
            }
        }

        static SphereCollider[] Spheres()
        {
            return Engine.components.OfType<SphereCollider>().Where(s => !s.destroyed).ToArray();
        }
    }
}
