/*
 * Trigger volume that reports balls inside it to the shared LastBallTriggerController while its
 * parent goal is below capacity, and reports when they exit. The controller then asks it whether a
 * ball will reach the goal, and reads its slowed time scale and zoom flag for the end sequence.
 */
using UnityEngine;

public class LastBallTrigger : MonoBehaviour {

	[SerializeField]
	private bool m_triggerBelowMaxVelocity;
	[SerializeField]
	private float m_maxVelocity;
	[SerializeField]
	private bool m_triggerOnMovingTowardsGoal;

	[SerializeField]
	private float m_slowedTimeScale = 0.1f;
	[SerializeField]
	private bool m_zoomActive = true;

	private BallGoal m_ballGoal;

	public float SlowedTimeScale
	{
		get 
		{
			return m_slowedTimeScale;
		}
	}

	public bool ZoomActive
	{
		get 
		{
			return m_zoomActive;
		}
	}

	public BallGoal Goal 
	{
		get 
		{
			return m_ballGoal;
		}
	}

	protected void Awake()
	{
		// Found on this object or an ancestor; OnTriggerStay and BallIsGoingToReachTheGoal both
		// read it.
		m_ballGoal = this.GetComponentInParent<BallGoal>();
	}

	protected void OnTriggerStay(Collider collider)
	{
		if( !m_ballGoal.HasReachedCapacity() )
		{
			var ball = collider.GetComponent<Ball>();
			if( ball != null )
			{
				GameController.Instance.LastBallTriggerController.TryTriggerEndOfLevelSequence( ball, this );
			}
		}
	}

	protected void OnTriggerExit(Collider collider)
	{
		var ball = collider.GetComponent<Ball>();
		if( ball != null )
		{
			GameController.Instance.LastBallTriggerController.BallLeftTrigger( ball, this );
		}
	}

	public bool BallIsGoingToReachTheGoal( Ball ball )
	{
		// With both flags off every ball passes; otherwise either enabled test is enough, e.g.
		// speed test only with a limit of 5: speed 4 passes, speed 6 fails.
		if( (m_triggerBelowMaxVelocity && ball.RigidBody.velocity.magnitude <= m_maxVelocity) ||
		    (m_triggerOnMovingTowardsGoal && BallIsHeadingTowardsGoal( ball, m_ballGoal )) ||
			(!m_triggerBelowMaxVelocity && !m_triggerOnMovingTowardsGoal))
		{
			return true;
		}

		if (m_triggerBelowMaxVelocity) 
		{
			Debug.Log("Ball too fast : " + ball.RigidBody.velocity.magnitude);
		}

		return false;
	}

	private bool BallIsHeadingTowardsGoal( Ball ball, BallGoal ballGoal )
	{
		var ray = new Ray( ball.transform.position, ball.RigidBody.velocity.normalized );
		// Looks 100 units along the velocity direction and hits only the BallGoal layer.
		if( Physics.Raycast( ray, 100, 1 << SRLayers.BallGoal.index ) )
		{
			return true;
		}

		return false;
	}


}
