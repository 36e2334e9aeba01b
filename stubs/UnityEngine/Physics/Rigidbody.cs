// Stand-in for UnityEngine's Rigidbody: plain integration of gravity, forces, drag and velocities each fixed step.
using System;

namespace UnityEngine
{
    public enum ForceMode
    {
        Force = 0,
        Acceleration = 5,
        Impulse = 1
    }

    /// <summary>
    /// Unity's combined values None, FreezePosition, FreezeRotation and FreezeAll are absent here,
    /// so masks must be built from the single flags.
    /// </summary>
    [Flags]
    public enum RigidbodyConstraints
    {
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64
    }

    public class Rigidbody : Component
    {
        Vector3 m_velocity;
        Vector3 m_angularVelocity;
        // Pending changes gathered from AddForce/AddTorque, applied at the next fixed step.
        Vector3 m_acceleration;
        Vector3 m_velocityChange;
        Vector3 m_angularAcceleration;
        Vector3 m_angularVelocityChange;
        bool m_sleeping;

        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        public float maxAngularVelocity { get; set; } = 7f;

        public Vector3 velocity
        {
            get { return m_velocity; }
            set { m_velocity = value; m_sleeping = false; }
        }

        public Vector3 angularVelocity
        {
            get { return m_angularVelocity; }
            set { m_angularVelocity = value; m_sleeping = false; }
        }

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        public Quaternion rotation
        {
            get { return transform.rotation; }
            set { transform.rotation = value; }
        }

        public void MovePosition(Vector3 position)
        {
            // Moves the transform at once, where Unity moves the body during the next physics
            // step.
            transform.position = position;
        }

        public void MoveRotation(Quaternion rotation)
        {
            transform.rotation = rotation;
        }

        public void Sleep()
        {
            // Sleep comes only from this call and lasts until a velocity setter or an added force
            // wakes the body; Unity also sends slow bodies to sleep on its own.
            m_sleeping = true;
            m_velocity = Vector3.zero;
            m_angularVelocity = Vector3.zero;
        }

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            Accumulate(force, mode, ref m_acceleration, ref m_velocityChange);
        }

        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force)
        {
            AddForce(new Vector3(x, y, z), mode);
        }

        // Torque is treated with a unit inertia per unit of mass.
        public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
        {
            Accumulate(torque, mode, ref m_angularAcceleration, ref m_angularVelocityChange);
        }

        public void AddRelativeTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
        {
            AddTorque(transform.TransformDirection(torque), mode);
        }

        public void AddRelativeTorque(float x, float y, float z, ForceMode mode = ForceMode.Force)
        {
            AddRelativeTorque(new Vector3(x, y, z), mode);
        }

        void Accumulate(Vector3 amount, ForceMode mode, ref Vector3 acceleration, ref Vector3 velocityChange)
        {
            m_sleeping = false;
            switch (mode)
            {
                case ForceMode.Force: acceleration += amount / mass; break;
                case ForceMode.Acceleration: acceleration += amount; break;
                case ForceMode.Impulse: velocityChange += amount / mass; break;
                // Any other mode, such as Unity's VelocityChange, which this enum lacks, is added
                // straight to the velocity.
                default: velocityChange += amount; break;
            }
        }

        // One fixed step: velocities from gravity, forces and drag, then the transform moves.
        internal void Integrate(float dt)
        {
            Vector3 acceleration = m_acceleration;
            Vector3 velocityChange = m_velocityChange;
            Vector3 angularAcceleration = m_angularAcceleration;
            Vector3 angularVelocityChange = m_angularVelocityChange;
            m_acceleration = m_velocityChange = m_angularAcceleration = m_angularVelocityChange = Vector3.zero;
            if (isKinematic || m_sleeping)
            {
                return;
            }
            if (useGravity)
            {
                acceleration += Physics.gravity;
            }
            Vector3 v = (m_velocity + velocityChange + acceleration * dt) * Mathf.Clamp01(1f - drag * dt);
            Vector3 w = (m_angularVelocity + angularVelocityChange + angularAcceleration * dt) * Mathf.Clamp01(1f - angularDrag * dt);
            if (w.magnitude > maxAngularVelocity)
            {
                w = w.normalized * maxAngularVelocity;
            }
            RigidbodyConstraints c = constraints;
            v = Freeze(v, c, RigidbodyConstraints.FreezePositionX, RigidbodyConstraints.FreezePositionY, RigidbodyConstraints.FreezePositionZ);
            w = Freeze(w, c, RigidbodyConstraints.FreezeRotationX, RigidbodyConstraints.FreezeRotationY, RigidbodyConstraints.FreezeRotationZ);

            Joint joint = GetComponent<Joint>();
            // A joint to another body is ignored here, unlike Unity, which ties the two bodies
            // together.
            bool anchored = joint != null && joint.connectedBody == null;
            if (anchored)
            {
                joint.Constrain(ref v, ref w);
            }
            m_velocity = v;
            m_angularVelocity = w;

            Transform t = transform;
            Vector3 pivot = anchored ? t.TransformPoint(joint.anchor) : Vector3.zero;
            t.position += v * dt;
            float speed = w.magnitude;
            if (speed > 0f)
            {
                t.rotation = Quaternion.AngleAxis(speed * dt * Mathf.Rad2Deg, w / speed) * t.rotation;
            }
            if (anchored)
            {
                joint.Settle(pivot);
            }
        }

        // The velocity of a world point moving with the body, which turns about its joint's anchor or its position.
        internal Vector3 PointVelocity(Vector3 point)
        {
            Joint joint = GetComponent<Joint>();
            Vector3 pivot = joint != null && joint.connectedBody == null ? transform.TransformPoint(joint.anchor) : transform.position;
            return m_velocity + Vector3.Cross(m_angularVelocity, point - pivot);
        }

        static Vector3 Freeze(Vector3 v, RigidbodyConstraints c, RigidbodyConstraints x, RigidbodyConstraints y, RigidbodyConstraints z)
        {
            return new Vector3((c & x) != 0 ? 0f : v.x, (c & y) != 0 ? 0f : v.y, (c & z) != 0 ? 0f : v.z);
        }
    }
}
