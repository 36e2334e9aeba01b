/*
 * Spins a rigid body about its own up axis while Spinning is set, and plays a swoosh whose pitch
 * and volume rise with angular speed. Update watches the local y angle and counts each step of 120
 * degrees, sounding on every second step.
 */
using System;
using UnityEngine;

public class Rotor : MonoBehaviour
{
	[SerializeField] private float m_rotationForce;
	[SerializeField] private float m_maxAngularVelocity;

	private float m_angularDiffToPlay = 120;
	
	private Rigidbody m_rigidBody;

	private MeshRenderer m_meshRenderer;

	private bool m_spinning;

	private float m_lastPlayRotation;

	private float m_pitchMin = 0.8f;

	private float m_volumeMin;

	private float m_pitchMax = 1.0f;

	private float m_volumeMax = 1.0f;

	private int m_rotationCountSinceLastPlay = 0;
	private const int ROTATION_COUNT_ON_WHICH_TO_PLAY = 1;

	public bool Spinning
	{
		get { return m_spinning; }
		set { m_spinning = value; }
	}

	public float AngularVelocityProp
	{
		// Gives angular speed as a share of the maximum. Awake caps the body at the same maximum,
		// so this normally stays between 0 and 1.
		get { return m_rigidBody.angularVelocity.magnitude / m_maxAngularVelocity; }
	}

	protected void Awake()
	{
		m_rigidBody = GetComponent<Rigidbody>();
		m_meshRenderer = GetComponent<MeshRenderer>();
		m_rigidBody.maxAngularVelocity = m_maxAngularVelocity;
		
		// Randomise starting point
		m_lastPlayRotation = UnityEngine.Random.Range( 0.0f, 180.0f );
	}
	
	protected void FixedUpdate()
	{
		if (m_spinning)
		{
			Vector3 rotationForceVector = this.gameObject.transform.up * m_rotationForce;
			m_rigidBody.AddTorque(rotationForceVector, ForceMode.Acceleration);
		}
	}
	
	protected void Update()
	{
		float normalisedAngle = transform.localRotation.eulerAngles.y;
		// Gives the shortest angle between the two readings, from 0 to 180. For example, a last
		// reading of 350 and a current one of 100 gives Repeat(-70, 360) = 290, minus 180 = 110,
		// which is below the threshold.
		float diff = Mathf.Abs(Mathf.Repeat(normalisedAngle - m_lastPlayRotation + 180, 360.0f) - 180 );
		if (diff >= m_angularDiffToPlay)
		{
			m_lastPlayRotation = transform.localRotation.eulerAngles.y;

			// The counter starts at 0, so the first step only increments it and the second step
			// plays the sound and resets it.
			if( m_rotationCountSinceLastPlay >= ROTATION_COUNT_ON_WHICH_TO_PLAY )
			{
			    PlaySwoopSound(this.AngularVelocityProp, m_pitchMin, m_pitchMax, m_volumeMin, m_volumeMax);
			    m_rotationCountSinceLastPlay = 0;
			}
			else
			{
				m_rotationCountSinceLastPlay ++;
			}
		}
	}
	
	void PlaySwoopSound(float velocityProp, float minPitch, float maxPitch, float minVolume, float maxVolume)
	{
		// With the defaults, a proportion of 0.5 gives pitch 0.9 and volume 0.5.
		float pitch = minPitch + (velocityProp * (maxPitch - minPitch));
		
		float volume = minVolume + (velocityProp * (maxVolume - minVolume));
		DarkTonic.MasterAudio.MasterAudio.PlaySound("FanSwoop", volume, pitch);
	}
}
