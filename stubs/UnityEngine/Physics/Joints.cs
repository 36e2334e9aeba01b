// Stand-in for UnityEngine's joints: settings are kept; a joint to the world holds its body in place along its locked axes.
namespace UnityEngine
{
    public enum ConfigurableJointMotion
    {
        Locked,
        Limited,
        Free
    }

    public struct JointLimits
    {
        public float min;
        public float max;
    }

    public struct SoftJointLimit
    {
        public float limit;
    }

    public class Joint : Component
    {
        internal bool m_started;
        internal Vector3 m_startPosition;
        internal Quaternion m_startRotation;

        public Rigidbody connectedBody { get; set; }
        public Vector3 anchor { get; set; }
        public Vector3 axis { get; set; } = Vector3.right;

        // The pose the joint was first simulated in is the pose it holds.
        internal void Begin()
        {
            if (!m_started)
            {
                m_started = true;
                m_startPosition = transform.position;
                m_startRotation = transform.rotation;
            }
        }

        // Removes the velocity the joint does not allow (the body is joined to the world).
        internal virtual void Constrain(ref Vector3 velocity, ref Vector3 angularVelocity)
        {
            Begin();
            velocity = Vector3.zero;
            angularVelocity = Vector3.zero;
        }

        // Corrects the pose after the move; pivot is the world anchor before the move.
        internal virtual void Settle(Vector3 pivot)
        {
        }
    }

    public class HingeJoint : Joint
    {
        public bool useLimits { get; set; }
        public JointLimits limits { get; set; }

        Vector3 WorldAxis
        {
            get { return (m_startRotation * axis).normalized; }
        }

        // Signed angle in degrees about the axis, from the starting rotation.
        public float angle
        {
            get
            {
                Begin();
                Quaternion q = transform.rotation * Quaternion.Inverse(m_startRotation);
                Vector3 v = new Vector3(q.x, q.y, q.z);
                float a = 2f * Mathf.Atan2(v.magnitude, q.w) * Mathf.Rad2Deg;
                if (Vector3.Dot(v, WorldAxis) < 0f)
                {
                    a = -a;
                }
                return a > 180f ? a - 360f : (a < -180f ? a + 360f : a);
            }
        }

        internal override void Constrain(ref Vector3 velocity, ref Vector3 angularVelocity)
        {
            Begin();
            Vector3 worldAxis = WorldAxis;
            velocity = Vector3.zero;
            angularVelocity = worldAxis * Vector3.Dot(angularVelocity, worldAxis);
        }

        internal override void Settle(Vector3 pivot)
        {
            if (useLimits)
            {
                float current = angle;
                float clamped = Mathf.Clamp(current, limits.min, limits.max);
                if (clamped != current)
                {
                    // Limits are hard here: past a limit the rotation is snapped back onto it and
                    // all spin stops. Unity's JointLimits also carry bounciness and contact
                    // distance for its solver.
                    transform.rotation = Quaternion.AngleAxis(clamped, WorldAxis) * m_startRotation;
                    GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
                }
            }
            transform.position += pivot - transform.TransformPoint(anchor);
        }
    }

    public class ConfigurableJoint : Joint
    {
        public Vector3 secondaryAxis { get; set; } = Vector3.up;
        public ConfigurableJointMotion xMotion { get; set; } = ConfigurableJointMotion.Free;
        public ConfigurableJointMotion yMotion { get; set; } = ConfigurableJointMotion.Free;
        public ConfigurableJointMotion zMotion { get; set; } = ConfigurableJointMotion.Free;
        public ConfigurableJointMotion angularXMotion { get; set; } = ConfigurableJointMotion.Free;
        public ConfigurableJointMotion angularYMotion { get; set; } = ConfigurableJointMotion.Free;
        public ConfigurableJointMotion angularZMotion { get; set; } = ConfigurableJointMotion.Free;
        public SoftJointLimit linearLimit { get; set; }

        void Axes(out Vector3 primary, out Vector3 secondary, out Vector3 third)
        {
            primary = (m_startRotation * axis).normalized;
            secondary = (m_startRotation * secondaryAxis).normalized;
            third = Vector3.Cross(primary, secondary);
        }

        static Vector3 Remove(Vector3 v, Vector3 direction, ConfigurableJointMotion motion)
        {
            // Only Locked axes lose motion here. An angular axis set to Limited moves as freely as
            // a Free one, while Unity holds it within its angular limits.
            return motion == ConfigurableJointMotion.Locked ? v - direction * Vector3.Dot(v, direction) : v;
        }

        internal override void Constrain(ref Vector3 velocity, ref Vector3 angularVelocity)
        {
            Begin();
            Axes(out Vector3 x, out Vector3 y, out Vector3 z);
            velocity = Remove(Remove(Remove(velocity, x, xMotion), y, yMotion), z, zMotion);
            angularVelocity = Remove(Remove(Remove(angularVelocity, x, angularXMotion), y, angularYMotion), z, angularZMotion);
        }

        internal override void Settle(Vector3 pivot)
        {
            Axes(out Vector3 x, out Vector3 y, out Vector3 z);
            Limit(x, xMotion);
            Limit(y, yMotion);
            Limit(z, zMotion);
        }

        // Keeps the offset from the start along the axis within the linear limit (zero when locked).
        void Limit(Vector3 direction, ConfigurableJointMotion motion)
        {
            if (motion == ConfigurableJointMotion.Free)
            {
                return;
            }
            float allowed = motion == ConfigurableJointMotion.Locked ? 0f : linearLimit.limit;
            float offset = Vector3.Dot(transform.position - m_startPosition, direction);
            float clamped = Mathf.Clamp(offset, -allowed, allowed);
            if (clamped != offset)
            {
                transform.position -= direction * (offset - clamped);
                Rigidbody body = GetComponent<Rigidbody>();
                body.velocity -= direction * Vector3.Dot(body.velocity, direction);
            }
        }
    }
}
