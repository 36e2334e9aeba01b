using UnityEngine;

/// <summary>
/// A pooled ball. BallController shows it at an emit position and hides it on release; gameplay
/// elements push it, damp its sideways movement, swap its physics material or flip its gravity.
/// Show puts back everything those elements change.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
[RequireComponent(typeof(SphereCollider))]
public class Ball : MonoBehaviour
{
	private Rigidbody m_rigidBody;
	private SphereCollider m_collider;

	/// <summary>
	/// The prefab's own material and drag, restored on every Show.
	/// </summary>
	private PhysicMaterial m_defaultMaterial;
	private float m_defaultDrag;

	/// <summary>
	/// While inverted the engine's gravity is off and the ball is pulled the opposite way in
	/// FixedUpdate.
	/// </summary>
	private bool m_gravityInverted;

	private bool m_isInMagnetBlocker;

	public Rigidbody RigidBody
	{
		get { return m_rigidBody; }
	}

	public SphereCollider Collider
	{
		get { return m_collider; }
	}

	/// <summary>
	/// Set and cleared by MagnetBlocker; magnets leave a marked ball alone.
	/// </summary>
	public bool IsInMagnetBlocker
	{
		get { return m_isInMagnetBlocker; }
		set { m_isInMagnetBlocker = value; }
	}

	protected void Awake()
	{
		m_rigidBody = GetComponent<Rigidbody>();
		m_collider = GetComponent<SphereCollider>();

		m_defaultMaterial = m_collider.sharedMaterial;
		m_defaultDrag = m_rigidBody.drag;
	}

	/// <summary>
	/// Places the ball at rest at the position and activates it, with normal gravity, its default
	/// drag and either the override material or its own.
	/// </summary>
	public void Show(Vector3 position, PhysicMaterial overrideMaterial = null)
	{
		transform.position = position;

		m_rigidBody.velocity = Vector3.zero;
		m_rigidBody.angularVelocity = Vector3.zero;
		m_rigidBody.drag = m_defaultDrag;
		m_collider.sharedMaterial = overrideMaterial != null ? overrideMaterial : m_defaultMaterial;

		SetGravityInverted(false);
		m_isInMagnetBlocker = false;

		gameObject.SetActive(true);
	}

	public void Hide()
	{
		m_rigidBody.velocity = Vector3.zero;
		m_rigidBody.angularVelocity = Vector3.zero;

		gameObject.SetActive(false);
	}

	public void AddForce(Vector3 force)
	{
		m_rigidBody.AddForce(force);
	}

	/// <summary>
	/// Keeps the velocity along the direction and scales the rest by the damping factor: 1 keeps
	/// all sideways movement, 0 removes it. For example, velocity (2, 5, 0) damped to up by 0.5
	/// becomes (1, 5, 0).
	/// </summary>
	public void DampVelocityLateralTo(Vector3 direction, float damping)
	{
		Vector3 velocity = m_rigidBody.velocity;
		Vector3 along = Vector3.Project(velocity, direction);

		m_rigidBody.velocity = along + (velocity - along) * damping;
	}

	public void ToggleGravity()
	{
		SetGravityInverted(!m_gravityInverted);
	}

	private void SetGravityInverted(bool inverted)
	{
		m_gravityInverted = inverted;
		m_rigidBody.useGravity = !inverted;
	}

	protected void FixedUpdate()
	{
		if (m_gravityInverted)
		{
			m_rigidBody.AddForce(-Physics.gravity, ForceMode.Acceleration);
		}
	}
}
