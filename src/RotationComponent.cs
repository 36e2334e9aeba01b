/*
 * Drives a hinged rigid body with constant torque about one axis, and the controlling button sets
 * the direction. In Hold mode the torque points toward the target only while the button is down.
 * In other modes each press flips the direction and releases do nothing. Torque is applied on
 * every physics step, so an idle element keeps turning back toward the opposite limit.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using TypeSafe;

[RequireComponent(typeof(HingeJoint))]
public class RotationComponent : InteractiveElement
{
	//configurable settings
	[SerializeField] InteractionType m_type = InteractionType.Hold;
	[SerializeField] float m_rotationForce = 100f;
	[SerializeField] ElementAxis.Axis m_rotationAxis = ElementAxis.Axis.ZAxis;
	[SerializeField] float m_RotationLimitMin;
	[SerializeField] float m_RotationLimitMax;
	[SerializeField] float m_audioPitchModification;
	
	//members
	bool m_rotatingTowardsTarget;
	Rigidbody m_rigidBody;
	
	
	private Quaternion m_resetRotation = Quaternion.identity;

	protected override void Awake()
	{
		base.Awake();
		m_rigidBody = GetComponent<Rigidbody>();
		
		// Captured at start; OnForceReset puts this rotation back.
		m_resetRotation = this.gameObject.transform.localRotation;
	}

	public override PrefabResource[] AudioResources()
	{
		return new PrefabResource[] { SRResources.Prefabs.Audio.DynamicSoundGroups.ElementRotate, SRResources.Prefabs.Audio.DynamicSoundGroups.ElementRotateBack };
	}

	public override void OnControllingButtonPressed()
	{
		base.OnControllingButtonPressed();
		m_rotatingTowardsTarget = (m_type == InteractionType.Hold) || !m_rotatingTowardsTarget;
		
		PlayMoveSound();
	}

	public override void OnControllingButtonReleased()
	{
		base.OnControllingButtonReleased();
		if (m_type == InteractionType.Hold)
		{
			m_rotatingTowardsTarget = false;
			PlayMoveSound();
		}
	}
	
	public override void OnForceReset()
	{
		this.gameObject.transform.localRotation = m_resetRotation;
	}

	void PlayMoveSound()
	{
		// Plays at volume 1 with a pitch of 1 plus the modification, so a modification of 0.2
		// gives pitch 1.2.
		MasterAudio.PlaySound(m_rotatingTowardsTarget ? "ElementRotate" : "ElementRotateBack", 1, (1 + m_audioPitchModification));
	}

	protected void FixedUpdate()
	{
		float currentRotationForce = m_rotatingTowardsTarget ? m_rotationForce : -m_rotationForce;
		Vector3 rotationForceVector = ElementAxis.CalculateForceVector(currentRotationForce, m_rotationAxis);
		m_rigidBody.AddTorque(rotationForceVector, ForceMode.Acceleration);
	}

	protected override void OnValidate()
	{
		base.OnValidate();
		
		HingeJoint joint = GetComponent<HingeJoint>();

		joint.anchor = Vector3.zero;
		// Copies the serialized axis and angle limits onto the hinge and places its anchor at the
		// body's origin.
		joint.axis = ElementAxis.CalculateAxisVector(m_rotationAxis);
		joint.useLimits = true;
		JointLimits limits = joint.limits;
		limits.min = m_RotationLimitMin;
		limits.max = m_RotationLimitMax;
		joint.limits = limits;
	}
}
