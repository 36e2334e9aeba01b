// Stand-in for UnityEngine.Physics: fixed-step integration, overlap events (triggers, collisions), solid contacts of spheres and raycasts.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public float distance;
        public Collider collider;
    }

    public class Collision
    {
        public Collider collider;
    }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
        public static bool queriesHitTriggers = true;

        // Pairs touching after the last step, with whether the pair was a trigger pair.
        static Dictionary<(Collider, Collider), bool> s_touching = new Dictionary<(Collider, Collider), bool>();

        // Layer pairs that neither collide nor trigger (Unity's layer collision matrix, all on by default).
        static readonly bool[,] s_ignoredLayers = new bool[32, 32];

        static readonly PhysicMaterial s_defaultMaterial = new PhysicMaterial();

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = default(RaycastHit);
            bool found = false;
            foreach (Collider collider in Object.FindObjectsOfType<Collider>())
            {
                if (collider.Active && (layerMask & (1 << collider.gameObject.layer)) != 0 && (queriesHitTriggers || !collider.isTrigger)
                    && collider.Raycast(ray, out RaycastHit hit, maxDistance) && (!found || hit.distance < hitInfo.distance))
                {
                    hitInfo = hit;
                    found = true;
                }
            }
            return found;
        }

        public static bool Raycast(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(ray, out RaycastHit hit, maxDistance, layerMask);
        }

        // Slab test of a ray against an axis-aligned box: entry parameter and the face normal there.
        internal static bool RayBox(Vector3 origin, Vector3 direction, Vector3 min, Vector3 max, out float distance, out Vector3 normal)
        {
            float near = float.MinValue;
            float far = float.MaxValue;
            normal = Vector3.zero;
            for (int axis = 0; axis < 3; axis++)
            {
                if (Mathf.Abs(direction[axis]) < 1e-9f)
                {
                    if (origin[axis] < min[axis] || origin[axis] > max[axis])
                    {
                        distance = 0f;
                        return false;
                    }
                    continue;
                }
                float t1 = (min[axis] - origin[axis]) / direction[axis];
                float t2 = (max[axis] - origin[axis]) / direction[axis];
                if (t1 > t2)
                {
                    float swap = t1;
                    t1 = t2;
                    t2 = swap;
                }
                if (t1 > near)
                {
                    near = t1;
                    normal = Vector3.zero;
                    normal[axis] = direction[axis] > 0f ? -1f : 1f;
                }
                far = Mathf.Min(far, t2);
            }
            distance = near;
            return near >= 0f && near <= far;
        }

        // One fixed step: integrate every active body, push moving spheres out of the solid colliders
        // they touch, then send trigger and collision messages for pairs that touch, where at least one
        // side has a rigidbody.
        internal static void FixedStep(float dt)
        {
            foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>())
            {
                if (body.gameObject.activeInHierarchy)
                {
                    body.Integrate(dt);
                }
            }

            List<Collider> colliders = new List<Collider>();
            List<Rigidbody> bodies = new List<Rigidbody>();
            foreach (Collider collider in Object.FindObjectsOfType<Collider>())
            {
                if (collider.Active)
                {
                    colliders.Add(collider);
                    bodies.Add(collider.attachedRigidbody);
                }
            }

            var touching = new Dictionary<(Collider, Collider), bool>();
            var contacts = new List<(SphereCollider, Rigidbody, Collider, Rigidbody)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Rigidbody a = bodies[i];
                    Rigidbody b = bodies[j];
                    if ((a == null && b == null) || a == b || s_ignoredLayers[colliders[i].gameObject.layer, colliders[j].gameObject.layer]
                        || !Overlap(colliders[i], colliders[j]))
                    {
                        continue;
                    }
                    bool trigger = colliders[i].isTrigger || colliders[j].isTrigger;
                    if (!trigger && (a == null || a.isKinematic) && (b == null || b.isKinematic))
                    {
                        continue;
                    }
                    touching[Key(colliders[i], colliders[j])] = trigger;
                    if (!trigger && MovingSphere(colliders[i], a))
                    {
                        contacts.Insert(MovingSphere(colliders[j], b) ? 0 : contacts.Count, ((SphereCollider)colliders[i], a, colliders[j], b));
                    }
                    else if (!trigger && MovingSphere(colliders[j], b))
                    {
                        contacts.Add(((SphereCollider)colliders[j], b, colliders[i], a));
                    }
                }
            }
            // Unity's default of 6 solver passes; contacts of two moving spheres come first, so that each
            // pass ends with the spheres out of the scenery.
            for (int pass = 0; pass < 6; pass++)
            {
                foreach (var (sphere, body, other, otherBody) in contacts)
                {
                    Push(sphere, body, other, otherBody);
                }
            }

            Dictionary<(Collider, Collider), bool> previous = s_touching;
            s_touching = touching;
            foreach (var pair in touching)
            {
                // A collider deactivated or destroyed by an earlier message of this step gets no more.
                if (!pair.Key.Item1.Active || !pair.Key.Item2.Active)
                {
                    continue;
                }
                bool stays = previous.TryGetValue(pair.Key, out bool wasTrigger) && wasTrigger == pair.Value;
                Notify(pair.Key.Item1, pair.Key.Item2, pair.Value, stays ? "Stay" : "Enter");
            }
            foreach (var pair in previous)
            {
                // Like Unity, a collider that was destroyed, disabled or deactivated gets no exit.
                if (!touching.ContainsKey(pair.Key) && pair.Key.Item1.Active && pair.Key.Item2.Active)
                {
                    Notify(pair.Key.Item1, pair.Key.Item2, pair.Value, "Exit");
                }
            }
        }

        static bool MovingSphere(Collider collider, Rigidbody body)
        {
            return collider is SphereCollider && body != null && !body.isKinematic;
        }

        // Solid contact of a moving sphere: it is pushed out of the other collider along the normal and
        // loses its speed into the surface, relative to the other body's velocity at the contact; it
        // bounces by the larger bounciness and its slip is rubbed off by the mean friction, which sets
        // it rolling (a solid sphere). Two moving spheres share the push and the change, the upper one
        // (against gravity) taking more, so that a pile does not press its lowest balls into the scenery.
        static void Push(SphereCollider sphere, Rigidbody body, Collider other, Rigidbody otherBody)
        {
            Vector3 center = sphere.WorldCenter;
            float radius = sphere.WorldRadius;
            Vector3 contact = other.ClosestPoint(center);
            float distance = (center - contact).magnitude;
            if (distance >= radius)
            {
                return;
            }
            Vector3 normal = distance > 1e-6f ? (center - contact) / distance : other.Outward(center);
            float mine = MovingSphere(other, otherBody) ? 0.5f + 0.5f * Vector3.Dot(normal, -gravity.normalized) : 1f;
            Vector3 relative = body.velocity - (otherBody != null ? otherBody.PointVelocity(contact) : Vector3.zero);
            float into = Mathf.Min(Vector3.Dot(relative, normal), 0f);
            PhysicMaterial own = sphere.sharedMaterial ?? s_defaultMaterial;
            PhysicMaterial their = other.sharedMaterial ?? s_defaultMaterial;
            Vector3 change = normal * (-into * (1f + Mathf.Max(own.bounciness, their.bounciness)));
            Vector3 rub = (relative - normal * into + Vector3.Cross(body.angularVelocity, -normal * radius)) * (-2f / 7f);
            float most = change.magnitude * (own.dynamicFriction + their.dynamicFriction) / 2f;
            if (rub.magnitude > most)
            {
                rub = rub.normalized * most;
            }
            Vector3 spin = Vector3.Cross(rub, normal) / (0.4f * radius);
            Move(body, normal * (radius - distance), change + rub, spin, mine);
            if (mine < 1f)
            {
                Move(otherBody, normal * (distance - radius), -change - rub, spin, 1f - mine);
            }
        }

        static void Move(Rigidbody body, Vector3 push, Vector3 velocity, Vector3 spin, float share)
        {
            body.transform.position += push * share;
            body.velocity += velocity * share;
            body.angularVelocity += spin * share;
        }

        static (Collider, Collider) Key(Collider a, Collider b)
        {
            return a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a);
        }

        // Spheres are tested by distance to the other shape; other pairs by their world bounds.
        static bool Overlap(Collider a, Collider b)
        {
            if (b is SphereCollider)
            {
                Collider swap = a;
                a = b;
                b = swap;
            }
            if (a is SphereCollider sphere)
            {
                Vector3 center = sphere.WorldCenter;
                float r = sphere.WorldRadius;
                if (b is SphereCollider other)
                {
                    r += other.WorldRadius;
                    return (other.WorldCenter - center).sqrMagnitude <= r * r;
                }
                return (b.ClosestPoint(center) - center).sqrMagnitude <= r * r;
            }
            return a.bounds.Intersects(b.bounds);
        }

        static void Notify(Collider a, Collider b, bool trigger, string phase)
        {
            if (trigger)
            {
                SendToScripts(a, "OnTrigger" + phase, b);
                SendToScripts(b, "OnTrigger" + phase, a);
            }
            else
            {
                SendToScripts(a, "OnCollision" + phase, MakeCollision(a, b));
                SendToScripts(b, "OnCollision" + phase, MakeCollision(b, a));
            }
        }

        static Collision MakeCollision(Collider self, Collider other)
        {
            return new Collision
            {
                collider = other,
            };
        }

        // Every script on the collider's object, and on its rigidbody's object when that is another one.
        static void SendToScripts(Collider collider, string message, object argument)
        {
            if (collider == null)
            {
                return;
            }
            GameObject own = collider.gameObject;
            foreach (MonoBehaviour script in own.GetComponents<MonoBehaviour>())
            {
                Messages.Send(script, message, argument);
            }
            Rigidbody body = collider.attachedRigidbody;
            if (body != null && body.gameObject != own)
            {
                foreach (MonoBehaviour script in body.gameObject.GetComponents<MonoBehaviour>())
                {
                    Messages.Send(script, message, argument);
                }
            }
        }
    }
}
