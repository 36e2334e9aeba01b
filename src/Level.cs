/*
 * Runs one level's lifecycle, from setup through countdown, optional tutorial and timed gameplay
 * to the end-of-level sequence, and announces each stage through static events. Start builds the
 * audio, the countdown timer and the end sequence, and resolves the level data before anything
 * calls Reset, StartCountdown or Restart, because those depend on it. When the countdown finishes,
 * the tutorial runs if one is pending; StartGameplay runs after it, or straight away if not.
 * Update then counts down the time limit. Play ends once every goal is full or the time runs out,
 * and HandleLevelEnd stops the emitters.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using FullInspector;

public class Level : BaseBehavior
{
	/// <summary>
	/// CountdownTimeLeft subtracts the timer's elapsed time from this, so 1.2 seconds in it reports
	/// 1.8.
	/// </summary>
	public const float COUNT_DOWN_TIME = 3f;
	public const float TUTORIAL_TIME = 3f;

	public const float CAMERA_TRANSITION_TIME = 4f;
	public const float END_OF_LEVEL_SEQUENCE_TRANSITION_TIME = 1.5f;
	public const float END_OF_LEVEL_SEQUENCE_TRANSITION_BACK_TIME = 2.5f;

	public delegate void LevelEvent(Level level);
	public delegate void TutorialStart( TutorialData tutorialsData, LevelCameras cameras, float duration, Action onTutorialComplete );

	public static event LevelEvent OnLevelInit;
	public static event LevelEvent OnLevelReset;
	public static event LevelEvent OnCountdownStart;
	public static event TutorialStart OnTutorialStart;
	public static event LevelEvent OnGameplayStart;
	public static event LevelEvent OnLevelEnd;

	[SerializeField]
	private SceneData m_sceneData;

	private LevelData m_levelData;

	[SerializeField]
	private List<BallEmitterLevelData> m_emitterDatas = new List<BallEmitterLevelData>();

	[SerializeField]
	private List<BallGoalLevelData> m_ballGoalDatas = new List<BallGoalLevelData>();

	[SerializeField]
	private float m_ballScaleFactor = 1f;

	private LevelAudio m_levelAudio;

	private LevelCameras m_levelCameras;
	private EndOfLevelSequence m_endOfLevelSequence;

	private Timer m_countdownTimer;

	private float m_timeLeft;
	public float TimeLeft { get { return m_timeLeft; } }
	public float CountdownTimeLeft { get { return COUNT_DOWN_TIME - m_countdownTimer.Elapsed; } }
	/// <summary>
	/// List.TrueForAll returns true for an empty list, so a level with no goals counts as
	/// completed.
	/// </summary>
	public bool SuccessfullyCompleted { get { return AllGoalsAtCapacity( m_ballGoalDatas ); } }
	public LevelData Data { get { return m_levelData; } }
	/// <summary>
	/// With the default factor of 1 balls keep the controller's default scale, and 0.5 would halve
	/// it.
	/// </summary>
	public Vector3 BallScale { get { return GameController.Instance.BallController.DefaultBallScale * m_ballScaleFactor; } }

	private bool m_running;
	public bool Running { get { return m_running; } }

	public List<BallGoalLevelData> BallGoalDatas { get { return m_ballGoalDatas; } }

	protected void Awake()
	{
		m_levelAudio = gameObject.AddComponent<LevelAudio>();

		m_levelCameras = gameObject.GetComponentInChildren<LevelCameras>();
	}

	protected void Start()
	{
		// Make sure the GameController exists because it is a singleton.
		GameController.ForceCreate();

		m_levelAudio.Reset();

		BallEmitterLevelData.ValidateEmitterDatas( m_emitterDatas );
		BallGoalLevelData.ValidateGoalDatas( m_ballGoalDatas );

		m_countdownTimer = gameObject.AddComponent<Timer>();
		// TimerCountdownComplete is the callback run when this timer finishes, and it leads into
		// the tutorial or gameplay.
		m_countdownTimer.Reset( COUNT_DOWN_TIME, false, true, TimerCountdownComplete );

		m_endOfLevelSequence = new EndOfLevelSequence( m_levelCameras );

		// Must come before Reset, which reads m_levelData.SceneData.
		ResetLevelData();

		// Notify other scripts about the initial state of this level.
		OnLevelInit( this );

		Reset();

		// If this was the first level the player saw, ease into gameplay after we fade back in.
		if ( GameController.Instance.CurrentLevelData == null )
		{
			// CurrentLevelData is null only for the first level shown, so only that case fades in
			// and starts the countdown itself.
			GameController.Instance.UIController.HideFadePanel();
			TweenToGameCameraAndThenStartCountdown( null );
		}
	}

	public void Restart()
	{
		Reset();
		StartCountdown();
	}

	public void Reset()
	{
		// The time limit comes from the resolved level data's scene, not directly from the
		// serialized m_sceneData.
		SceneData sceneData = m_levelData.SceneData;

		// Cache these for faster retrievals in the future.
		m_timeLeft = sceneData.TimeLimit;

		m_running = false;

		m_emitterDatas.ForEach( data => data.ApplyDataToEmitter() );
		m_ballGoalDatas.ForEach( goalData => goalData.ApplyDataToGoal() );

		m_endOfLevelSequence.Reset();

		// Notify other scripts that the level has been reset.
		OnLevelReset( this );
	}

	public void TweenToGameCameraAndThenStartCountdown( Action OnComplete )
	{
		if ( m_levelCameras != null )
			m_levelCameras.TweenToGameCamera( CAMERA_TRANSITION_TIME, null );

		// The countdown starts 1 second into the 4 second camera tween, so the two overlap.
		Timer.DelayedCall( 1f, () => 
		{ 
			StartCountdown(); 

			if ( OnComplete != null )
				OnComplete();
		} );
	}

	public void StartCountdown()
	{
		// Resetting before starting makes every Restart replay the full countdown from zero.
		m_countdownTimer.Reset();
		m_countdownTimer.StartTimer();

		m_ballGoalDatas.ForEach( goalData => goalData.Goal.StartLightAnimation() );

		// Notify the game audio and other gameplay scripts that we've started counting down.
		OnCountdownStart( this );
	}

	public int BallsToGo()
	{
		int ballsToGo = 0;

		foreach ( BallGoalLevelData data in m_ballGoalDatas )
		{
			ballsToGo += data.Goal.BallsToGo();
		}

		return ballsToGo;
	}

	public void StartEndOfLevelSequence( Ball lastBall, float slowedTimeScale, bool zoom )
	{
		m_endOfLevelSequence.StartTransition( lastBall.transform.position, slowedTimeScale, zoom, END_OF_LEVEL_SEQUENCE_TRANSITION_TIME );
	}

	private void ResetLevelData()
	{
		// Lookup order is the controller's current level, then the game data entry for this scene,
		// then a freshly made LevelData.
		m_levelData = GameController.Instance.CurrentLevelData;

		// If this was the first level played, make sure our level data is set correctly anyway.
		if ( m_levelData == null )
			m_levelData = GameController.Instance.GameData.LevelDataForScene( m_sceneData );

		if ( m_levelData == null )
		{
			m_levelData = ScriptableObject.CreateInstance<LevelData>();
			m_levelData.Init( m_sceneData );
		}
	}

	private void TimerCountdownComplete()
	{
		// On the tutorial path StartGameplay is passed as the completion callback, so gameplay
		// waits for the tutorial to end.
		if ( GameController.Instance.GameData.TutorialData.TutorialPendingForLevel( m_levelData ) )
		{
			OnTutorialStart( GameController.Instance.GameData.TutorialData, m_levelCameras, Level.TUTORIAL_TIME, StartGameplay );
		}
		else
		{
			StartGameplay();
		}
	}

	private void StartGameplay()
	{
		m_running = true;

		m_emitterDatas.ForEach( data => data.Emitter.StartEmitting() );

		// Notify the game audio and other gameplay scripts that we're ready.
		OnGameplayStart( this );
	}

	protected void Update()
	{
		if ( m_running )
		{
			m_timeLeft -= Time.deltaTime;
			// Time can go below zero on the last frame, for example 0.3 left minus a 0.5 frame
			// gives -0.2, which stops the level with a negative TimeLeft.
			m_running = !AllGoalsAtCapacity( m_ballGoalDatas ) && m_timeLeft > 0f;

			if ( !m_running )
				HandleLevelEnd();
		}
	}

	private void HandleLevelEnd()
	{
		// Runs once per level, because m_running is already false on later frames and Update skips
		// this branch.
		m_endOfLevelSequence.StartTransitionBack( END_OF_LEVEL_SEQUENCE_TRANSITION_BACK_TIME );

		m_emitterDatas.ForEach( data => data.Emitter.StopEmitting() );

		OnLevelEnd( this );
	}

	private bool AllGoalsAtCapacity( List<BallGoalLevelData> ballGoalDatas )
	{
		return ballGoalDatas.TrueForAll( goalData => goalData.Goal.HasReachedCapacity() );
	}
}
