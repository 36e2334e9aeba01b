/*
 * Pushes a rigid body along a fixed direction: forward while the controlling button is held, and
 * back at half the force once it is released. A matching sound plays on each press and release.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using TypeSafe;

public class SlidingElement : InteractiveElement
{
	[SerializeField] private float m_moveForce = 100f;
	/// <summary>
	/// The vector is not normalised, so its length scales the force.
	/// </summary>
	[SerializeField] private Vector3 m_moveDirection = Vector3.up;
	[SerializeField] float m_audioPitchModification;

	private Rigidbody m_rigidBody;
	private bool m_applyForceInMoveDirection;


	protected override void Awake()
	{
		base.Awake();
		m_rigidBody = GetComponent<Rigidbody>();
	}

	public override PrefabResource[] AudioResources()
	{
		return new PrefabResource[] { SRResources.Prefabs.Audio.DynamicSoundGroups.ElementSlide, SRResources.Prefabs.Audio.DynamicSoundGroups.ElementSlideBack };
	}
	
	protected override void OnElementTypeChanged()
	{
		InteractiveElementMaterialCache.ApplyMaterial(this.gameObject, ElementType, true, m_activated && m_useActivatedMaterial);
	}
	
	public override void OnControllingButtonPressed()
	{
		base.OnControllingButtonPressed();
		m_applyForceInMoveDirection = true;
	    MasterAudio.PlaySound("ElementSlide", 1, ( 1 + m_audioPitchModification ));
	}

	public override void OnControllingButtonReleased()
	{
		base.OnControllingButtonReleased();
		m_applyForceInMoveDirection = false;
		MasterAudio.PlaySound("ElementSlideBack", 1, (1 + m_audioPitchModification));
	}

	protected void FixedUpdate()
	{
		// With the default of 100, the acceleration is 100 along the direction while the button is
		// held and -50 otherwise, including before any press.
		float currentForce = m_applyForceInMoveDirection ? m_moveForce : -m_moveForce/2f;
		m_rigidBody.AddForce(currentForce * m_moveDirection, ForceMode.Acceleration);
	}
}
