// Stand-in for UnityEngine's colliders and PhysicMaterial: real world bounds, closest points and ray tests.
namespace UnityEngine
{
    public class PhysicMaterial : Object
    {
        // Unity's defaults, also used where a collider has no material.
        public float bounciness { get; set; }
        public float dynamicFriction { get; set; } = 0.6f;

        public PhysicMaterial()
        {
        }

        public PhysicMaterial(string name)
        {
            this.name = name;
        }
    }

    public class Collider : Component
    {
        PhysicMaterial m_sharedMaterial;

        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        public PhysicMaterial sharedMaterial
        {
            get { return m_sharedMaterial; }
            set { m_sharedMaterial = value; }
        }

        public Rigidbody attachedRigidbody
        {
            get { return GetComponentInParent<Rigidbody>(); }
        }

        internal bool Active
        {
            get { return enabled && !m_destroyed && gameObject.activeInHierarchy; }
        }

        // The collider's shape as a box in the transform's local space.
        internal virtual void LocalBox(out Vector3 center, out Vector3 size)
        {
            center = Vector3.zero;
            size = Vector3.zero;
        }

        public virtual Bounds bounds
        {
            get
            {
                // Unity reports empty bounds for a disabled collider or an inactive object, but
                // this stub computes them either way.
                LocalBox(out Vector3 center, out Vector3 size);
                Vector3 min = Vector3.one * float.MaxValue;
                Vector3 max = Vector3.one * float.MinValue;
                for (int i = 0; i < 8; i++)
                {
                    Vector3 corner = center + Vector3.Scale(size * 0.5f, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
                    Vector3 world = transform.TransformPoint(corner);
                    min = Vector3.Min(min, world);
                    max = Vector3.Max(max, world);
                }
                return new Bounds((min + max) * 0.5f, max - min);
            }
        }

        // The point of the collider nearest to position (position itself when inside).
        public virtual Vector3 ClosestPoint(Vector3 position)
        {
            // Uses the world-aligned bounds, so for a rotated capsule or mesh collider the point
            // can lie off the real shape, unlike Unity.
            Bounds b = bounds;
            return Vector3.Max(b.min, Vector3.Min(b.max, position));
        }

        // The outward normal of the face of the collider's box nearest to a point inside it.
        internal virtual Vector3 Outward(Vector3 position)
        {
            LocalBox(out Vector3 center, out Vector3 size);
            Vector3 local = transform.InverseTransformPoint(position) - center;
            int nearest = 0;
            for (int axis = 1; axis < 3; axis++)
            {
                if (size[axis] * 0.5f - Mathf.Abs(local[axis]) < size[nearest] * 0.5f - Mathf.Abs(local[nearest]))
                {
                    nearest = axis;
                }
            }
            Vector3 normal = Vector3.zero;
            normal[nearest] = local[nearest] < 0f ? -1f : 1f;
            return transform.TransformDirection(normal);
        }

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            if (!Hit(ray.origin, ray.direction, out float distance, out Vector3 normal) || distance > maxDistance)
            {
                return false;
            }
            // Only distance and collider are filled; the point and normal that Unity's hit carries
            // stay at their defaults here.
            hitInfo = new RaycastHit { distance = distance, collider = this };
            return true;
        }

        // Entry distance along a unit direction and the surface normal there; a ray starting inside misses.
        internal virtual bool Hit(Vector3 origin, Vector3 direction, out float distance, out Vector3 normal)
        {
            Bounds b = bounds;
            return Physics.RayBox(origin, direction, b.min, b.max, out distance, out normal);
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        internal override void LocalBox(out Vector3 center, out Vector3 size)
        {
            center = this.center;
            size = this.size;
        }

        public override Vector3 ClosestPoint(Vector3 position)
        {
            Vector3 local = transform.InverseTransformPoint(position) - center;
            Vector3 half = size * 0.5f;
            return transform.TransformPoint(center + Vector3.Max(-half, Vector3.Min(half, local)));
        }

        internal override bool Hit(Vector3 origin, Vector3 direction, out float distance, out Vector3 normal)
        {
            // The box's local space maps the ray linearly, so the ray parameter is the world distance.
            Vector3 localOrigin = transform.InverseTransformPoint(origin) - center;
            Vector3 localDirection = transform.InverseTransformVector(direction);
            Vector3 half = size * 0.5f;
            bool hit = Physics.RayBox(localOrigin, localDirection, -half, half, out distance, out normal);
            normal = transform.TransformDirection(normal);
            return hit;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        internal Vector3 WorldCenter
        {
            get { return transform.TransformPoint(center); }
        }

        internal float WorldRadius
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
            }
        }

        public override Bounds bounds
        {
            get { return new Bounds(WorldCenter, Vector3.one * (2f * WorldRadius)); }
        }

        public override Vector3 ClosestPoint(Vector3 position)
        {
            Vector3 offset = position - WorldCenter;
            float r = WorldRadius;
            return offset.magnitude <= r ? position : WorldCenter + offset.normalized * r;
        }

        internal override Vector3 Outward(Vector3 position)
        {
            Vector3 offset = position - WorldCenter;
            return offset.sqrMagnitude > 0f ? offset.normalized : Vector3.up;
        }

        internal override bool Hit(Vector3 origin, Vector3 direction, out float distance, out Vector3 normal)
        {
            Vector3 toOrigin = origin - WorldCenter;
            float r = WorldRadius;
            float b = Vector3.Dot(toOrigin, direction);
            float c = toOrigin.sqrMagnitude - r * r;
            float discriminant = b * b - c;
            distance = -b - Mathf.Sqrt(Mathf.Max(discriminant, 0f));
            normal = (origin + direction * distance - WorldCenter).normalized;
            return c > 0f && discriminant >= 0f && distance >= 0f;
        }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        // 0, 1, 2: the local X, Y or Z axis.
        public int direction { get; set; } = 1;

        internal override void LocalBox(out Vector3 center, out Vector3 size)
        {
            center = this.center;
            size = Vector3.one * (2f * radius);
            // The capsule is treated as a box, so its rounded ends count as solid in bounds,
            // closest points and ray tests, unlike Unity.
            size[direction] = Mathf.Max(height, 2f * radius);
        }
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }

        internal override void LocalBox(out Vector3 center, out Vector3 size)
        {
            center = sharedMesh != null ? sharedMesh.bounds.center : Vector3.zero;
            // The mesh counts as its bounding box rather than its triangles, and with no mesh as a
            // unit cube, where Unity's mesh collider without a mesh has no shape.
            size = sharedMesh != null ? sharedMesh.bounds.size : Vector3.one;
        }
    }
}
