/*
 * Tweens a rigid body to a target position and rotation while the controlling button is held, and
 * back again when it is released. It uses one reusable DOTween sequence built in Awake. A press or
 * release either reverses a running tween in place or starts a stopped one.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using DG.Tweening;
using TypeSafe;

public class TransformTweenElement : InteractiveElement
{
	[SerializeField] private Vector3 m_targetPosition =Vector3.zero;
	[SerializeField] private Vector3 m_targetRotation = Vector3.zero;
	[SerializeField] private float m_duration = 1.0f;

	private Rigidbody m_rigidBody;
	private Sequence m_tweenSequence;


	protected override void Awake()
	{
		base.Awake();
		m_rigidBody = GetComponent<Rigidbody>();

		m_tweenSequence = CreateSequence( m_rigidBody, m_targetPosition, m_targetRotation, m_duration );
	}

	public override PrefabResource[] AudioResources()
	{
		return new PrefabResource[] { SRResources.Prefabs.Audio.DynamicSoundGroups.Flipper };
	}
	
	protected override void OnElementTypeChanged()
	{
		InteractiveElementMaterialCache.ApplyMaterial(this.gameObject, ElementType, true, m_activated && m_useActivatedMaterial);
	}
	
	public override void OnControllingButtonPressed()
	{
		base.OnControllingButtonPressed();
		// If the sequence is already playing forward, nothing changes. A stopped sequence restarts
		// from its beginning.
		if( m_tweenSequence.IsPlaying() )
		{
		    if( m_tweenSequence.isBackwards )
		    {
		        m_tweenSequence.Flip();
		    }
		}
		else
		{
		    m_tweenSequence.Restart( true );
		}
	}

	public override void OnControllingButtonReleased()
	{
		base.OnControllingButtonReleased();
		if( m_tweenSequence.IsPlaying() )
		{
		    // Flipping a forward tween mid-way sends the body back from where it is, without
		    // snapping.
		    if( !m_tweenSequence.isBackwards )
		    {
		        m_tweenSequence.Flip();
		    }
		}
		else
		{
		    m_tweenSequence.PlayBackwards();
		}
	}
	
	private Sequence CreateSequence(Rigidbody rigidBody, Vector3 posTarget, Vector3 rotTarget, float duration)
	{
    // Auto-kill is off so the sequence survives completion and can be replayed. It starts paused.
    Sequence seq = DOTween.Sequence().SetAutoKill( false );
	    seq.Insert( 0, rigidBody.DOMove( posTarget, duration ) ).SetEase( Ease.InOutQuad );
	    seq.Insert( 0, rigidBody.DORotate( rotTarget, duration ) ).SetEase( Ease.InOutQuad );
	    seq.Pause();
	    
	    return seq;
	}
}
