/*
 * Collects the balls that last-ball triggers report and starts the level's end sequence once,
 * after gameplay has begun, when enough balls sit in triggers and every goal has enough balls
 * predicted to reach it. Level events store the current level, mark gameplay start and clear all
 * state on reset. Hidden balls, and balls that leave the trigger they were recorded with, are
 * dropped from the map.
 */
using System.Collections.Generic;
using UnityEngine;

public class LastBallTriggerController : MonoBehaviour
{
	private Level m_level;
	private bool m_levelGameplayStarted = false;

	private bool m_triggeredEndSequence = false;
	/// <summary>
	/// Maps each ball to the trigger it was first recorded in, so a ball counts at most once.
	/// </summary>
	private Dictionary<Ball, LastBallTrigger> m_ballsInTriggers = new Dictionary<Ball, LastBallTrigger>(8);

	protected void Awake()
	{
		Level.OnLevelInit += delegate(Level level) 
		{
			m_level = level;
          };
        Level.OnLevelReset += HandleOnLevelReset;
        Level.OnGameplayStart += delegate (Level level) {m_levelGameplayStarted = true;};
	}

	protected void Start()
	{
		GameController.Instance.BallController.OnBallHidden+= new System.Action<Ball>(HandleBallHidden);
	}

    private void HandleOnLevelReset(Level level)
    {
	    m_triggeredEndSequence = false;
	    m_levelGameplayStarted = false;
	    m_ballsInTriggers.Clear();
    }

	public void TryTriggerEndOfLevelSequence( Ball ball, LastBallTrigger trigger )
	{
		// OnTriggerStay repeats every physics step, so a ball keeps the first trigger it was
		// recorded with until it leaves that trigger.
		if( !m_ballsInTriggers.ContainsKey( ball ) )
		{
			m_ballsInTriggers.Add( ball, trigger );
		}

		// The count against the level's BallsToGo is a cheap precheck. The per-goal check then
		// needs, for each goal, at least that goal's BallsToGo balls whose trigger predicts
		// success. m_triggeredEndSequence stops the sequence from starting again until a level
		// reset.
		if( m_levelGameplayStarted && !m_triggeredEndSequence && m_ballsInTriggers.Count >= m_level.BallsToGo() &&
			AllGoalsRequiringBallsHaveEnoughBallsThatWillReachThem( m_ballsInTriggers, m_level.BallGoalDatas ) )
		{
			m_level.StartEndOfLevelSequence( ball, trigger.SlowedTimeScale, trigger.ZoomActive );
			m_triggeredEndSequence = true;
		}
	}

	public void BallLeftTrigger( Ball ball, LastBallTrigger trigger )
	{
		// A ball that rolls out of its trigger no longer counts towards that trigger's goal.
		LastBallTrigger recordedTrigger;
		// Comparing triggers keeps an exit from some other trigger from removing a ball that is
		// still recorded in its own.
		if( m_ballsInTriggers.TryGetValue( ball, out recordedTrigger ) && recordedTrigger == trigger )
		{
			m_ballsInTriggers.Remove( ball );
		}
	}

	private bool AllGoalsRequiringBallsHaveEnoughBallsThatWillReachThem( Dictionary<Ball, LastBallTrigger> ballsInTriggers, List<BallGoalLevelData> goals )
	{
		foreach( var goal in goals )
		{
			var ballsInTriggerForGoal = BallsInTriggerForGoal( goal, ballsInTriggers );
			var numBallsInListThatWillReachGoal = NumBallsInListThatWillReachGoal( ballsInTriggerForGoal, ballsInTriggers );

			if( numBallsInListThatWillReachGoal < goal.Goal.BallsToGo() )
			{
				return false;
			}
		}

		return true;
	}

	private List<Ball> BallsInTriggerForGoal( BallGoalLevelData goal, Dictionary<Ball, LastBallTrigger> ballsInTriggers )
	{
		var ballsInTriggerForGoal = new List<Ball>();
		foreach( var ball in ballsInTriggers.Keys )
		{
			// Groups balls by the goal of the trigger they were recorded with.
			if( ballsInTriggers[ball].Goal == goal.Goal )
			{
				ballsInTriggerForGoal.Add( ball );
			}
		}

		return ballsInTriggerForGoal;	
	}

	private int NumBallsInListThatWillReachGoal( List<Ball> ballsToTest, Dictionary<Ball, LastBallTrigger> ballsInTriggers )
	{
		var numBallsInListThatWillReachGoal = 0;
		foreach( var ball in ballsToTest )
		{
			if( ballsInTriggers[ball].BallIsGoingToReachTheGoal(ball) )
			{
				numBallsInListThatWillReachGoal++;
			}
		}

		return numBallsInListThatWillReachGoal;
	}

	private void HandleBallHidden(Ball ball)
	{
		if(ball!=null && m_ballsInTriggers.ContainsKey(ball))
		{
			m_ballsInTriggers.Remove(ball);
		}
	}
}
