/*
 * Drives a rigid body along one axis on a configurable joint, and the controlling button sets the
 * direction of a constant force. Hold mode pushes toward the target only while the button is down.
 * Other modes flip direction on each press and ignore releases. The force is applied on every
 * physics step, so an idle element is pushed back toward the opposite end of its travel.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using TypeSafe;

[RequireComponent(typeof(ConfigurableJoint))]
public class SliderComponent : InteractiveElement
{
	//configurable settings
	[SerializeField] InteractionType m_type = InteractionType.Hold;
	[SerializeField] float m_slideForce = 100f;
	[SerializeField] ElementAxis.Axis m_moveAxis;
	[SerializeField] float m_limit;
	[SerializeField] float m_audioPitchModification;

	//members
	bool m_movingTowardsTarget;
	Rigidbody m_rigidBody;

	private Vector3 m_resetPosition = Vector3.zero;

	protected override void Awake()
	{
		base.Awake();
		m_rigidBody = GetComponent<Rigidbody>();
		
		// Recorded at start so OnForceReset can put the body back.
		m_resetPosition = this.gameObject.transform.localPosition;
	}
	
	public override PrefabResource[] AudioResources()
	{
		return new PrefabResource[] { SRResources.Prefabs.Audio.DynamicSoundGroups.ElementSlide, SRResources.Prefabs.Audio.DynamicSoundGroups.ElementSlideBack };
	}

	public override void OnControllingButtonPressed()
	{
		base.OnControllingButtonPressed();
		m_movingTowardsTarget = m_type == InteractionType.Hold || !m_movingTowardsTarget;

	    PlayMoveSound();
	}
	
	public override void OnControllingButtonReleased()
	{
		base.OnControllingButtonReleased();
		if (m_type == InteractionType.Hold)
		{
			m_movingTowardsTarget = false;
		    PlayMoveSound();
		}
	}

	public override void OnForceReset()
	{
		this.gameObject.transform.localPosition = m_resetPosition;
	}

	void PlayMoveSound ()
	{
	    // A pitch modification of 0.2 plays either sound at pitch 1.2.
	    MasterAudio.PlaySound(m_movingTowardsTarget ? "ElementSlide" : "ElementSlideBack", 1, ( 1 + m_audioPitchModification ));
	}

	protected void FixedUpdate()
	{
		float currentSlideForce = m_movingTowardsTarget ? m_slideForce : -m_slideForce;
		Vector3 slideForceVector = ElementAxis.CalculateForceVector(currentSlideForce, m_moveAxis);
		m_rigidBody.AddForce(slideForceVector, ForceMode.Acceleration);
	}
	
	protected override void OnValidate()
	{
		base.OnValidate();
		
		ConfigurableJoint joint = GetComponent<ConfigurableJoint>();
		
		joint.anchor = Vector3.zero;
		joint.axis = ElementAxis.CalculateAxisVector(m_moveAxis);
		// Only movement along the joint's primary axis, which is set from m_moveAxis, is allowed,
		// and it is limited to m_limit. Every other linear and angular motion is locked.
		joint.xMotion = ConfigurableJointMotion.Limited;
		joint.yMotion = ConfigurableJointMotion.Locked;
		joint.zMotion = ConfigurableJointMotion.Locked;
		joint.angularXMotion = ConfigurableJointMotion.Locked;
		joint.angularYMotion = ConfigurableJointMotion.Locked;
		joint.angularZMotion = ConfigurableJointMotion.Locked;
		SoftJointLimit limit = joint.linearLimit;
		limit.limit = m_limit;
		joint.linearLimit = limit;
	}
}
