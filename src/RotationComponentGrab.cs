/*
 * Pushes a hinged rigid body with constant torque in the negative direction about the chosen axis,
 * on every physics step.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

[RequireComponent(typeof(HingeJoint))]
public class RotationComponentGrab : MonoBehaviour
{
	//configurable settings
	[SerializeField] private float m_rotationForce = 100f;
	[SerializeField] private ElementAxis.Axis m_rotationAxis = ElementAxis.Axis.ZAxis;
	[SerializeField] private float m_RotationLimitMin;
	[SerializeField] private float m_RotationLimitMax;
	
	//members
	private Rigidbody m_rigidBody;
	
	protected void Awake()
	{
		m_rigidBody = GetComponent<Rigidbody>();
	}

	protected void FixedUpdate()
	{
		// The force is negated, so the default of 100 gives an angular acceleration of -100 about
		// the axis.
		Vector3 rotationForceVector = ElementAxis.CalculateForceVector(-m_rotationForce, m_rotationAxis);
		m_rigidBody.AddTorque(rotationForceVector, ForceMode.Acceleration);
	}
}
