/*
 * Animates the level-complete screen in and out. The constructor finds named children under the
 * screen and wraps each one in an alpha, move, scale or match transition, and Reset snaps all of
 * them to their out state. DoPostLevelTransition fades the screen in, grows the big medal and
 * brings in the level strip. When the strip arrives, DoPostLevelTransitionPart2 sends the medal to
 * the level's slot or fades it out, then brings in the buttons and leaderboard. There are two
 * exits: zoom the whole root into an intro-screen circle, or move the level strip to the
 * level-select position.
 */
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.MasterAudio;
using DG.Tweening;

public class LevelCompleteScreenTransition
{
    /// <summary>
    /// Out positions handed to each MoveTransition; NEXT_BUTTON_OUT is shared by the next-level and
    /// recording buttons, and MEDAL_OUT is the big medal's out scale.
    /// </summary>
    private const float LEFT_BUTTONS_OUT = -150f;
    private const float NEXT_BUTTON_OUT = 450f;
    private const float TITLE_OUT = 600f;
    private const float TIME_OUT = 100f;
    private const float MEDAL_OUT = 2f;
    
    private MedalPanel m_bigMedal;
    private LevelCompleteLevels m_levels;
    private Leaderboard m_leaderboard;

    private CanvasScaler m_canvasScaler;
    private RectTransform m_transitionRoot;
    /// <summary>
    /// Measured once in the constructor. It is later the target when the level strip moves back to
    /// level select.
    /// </summary>
    private Vector2 m_levelSelectAbsoluteInPosition = Vector2.zero;
    
    private AlphaTransition m_background;
    private AlphaTransition m_transitionBackground;
    private MoveTransition m_leftButtons;
    private MoveTransition m_nextLevelButton;
    private MoveTransition m_recordingButton;
    private MoveTransition m_title;
    private MoveTransition m_time;
    private ScaleTransition m_bigMedalScale;
    private AlphaTransition m_bigMedalAlpha;
    private MatchTransition m_bigMedalMove;
    private LevelCompleteLevelsTransition m_levelsTransition;
    
    public LevelCompleteScreenTransition( LevelCompleteScreen screen, RectTransform levelSelectLevels, Leaderboard leaderboard, CanvasScaler scaler )
    {
        m_leaderboard = leaderboard;
        m_levelSelectAbsoluteInPosition = levelSelectLevels.GetComponent<RectTransform>().AbsolutePosition( scaler );
        m_canvasScaler = scaler;

        // Children are looked up by name, so renaming any of them in the hierarchy breaks this
        // constructor.
        Image background = screen.gameObject.FindChild( "Background" ).GetComponent<Image>();
        Image transitionBackground = screen.gameObject.FindChild( "TransitionBackground" ).GetComponent<Image>();
        
        m_transitionRoot = screen.gameObject.FindChild( "TransitionRoot" ).GetComponent<RectTransform>();
        RectTransform leftButtons = m_transitionRoot.gameObject.FindChild( "LeftButtons" ).GetComponent<RectTransform>();
        RectTransform nextLevelButton = m_transitionRoot.gameObject.FindChild( "NextLevelButton" ).GetComponent<RectTransform>();
        RectTransform recordingButton = m_transitionRoot.gameObject.FindChild( "ViewRecording" ).GetComponent<RectTransform>();
        Text title = m_transitionRoot.gameObject.FindChild( "LevelCompleteText" ).GetComponent<Text>();
        // TimeText is searched under the title, not under the transition root.
        Text time = title.gameObject.FindChild( "TimeText" ).GetComponent<Text>();
        CanvasGroup bigMedal = m_transitionRoot.gameObject.FindChild( "CurrentMedalPanel" ).GetComponent<CanvasGroup>();
        m_bigMedal = bigMedal.GetComponent<MedalPanel>();
        m_levels = m_transitionRoot.gameObject.FindChild( "LevelProgression" ).GetComponent<LevelCompleteLevels>();
        
        // The transition background starts opaque here, but Reset later snaps its transition to
        // the out state.
        transitionBackground.SetAlpha( 1f );

        m_background = new AlphaTransition( background, -1f );
        m_transitionBackground = new AlphaTransition( transitionBackground, -1f );
        m_leftButtons = new MoveTransition( leftButtons, LEFT_BUTTONS_OUT, 0f );
        m_nextLevelButton = new MoveTransition( nextLevelButton, NEXT_BUTTON_OUT, 0f );
        m_recordingButton = new MoveTransition( recordingButton, NEXT_BUTTON_OUT, 0f );
        m_title = new MoveTransition( title, TITLE_OUT, 0f );
        m_time = new MoveTransition( time, TIME_OUT, 0f );
        m_bigMedalScale = new ScaleTransition( bigMedal.GetComponent<RectTransform>(), MEDAL_OUT );
        m_bigMedalAlpha = new AlphaTransition( bigMedal, -1f );
        m_bigMedalMove = new MatchTransition( bigMedal.GetComponent<RectTransform>(), scaler );
        m_levelsTransition = new LevelCompleteLevelsTransition( m_levels );
    }

    /// <summary>
    /// Puts every element in its out state without animating. It also undoes the translation and
    /// scale that DoIntroScreenTransition applies to the root, so later offsets start from a zero
    /// anchored position.
    /// </summary>
    public void Reset()
    {
        m_background.SetOut();
        m_transitionBackground.SetOut();
        m_leftButtons.SetOut();
        m_nextLevelButton.SetOut();
        m_recordingButton.SetOut();
        m_title.SetOut();
        m_time.SetOut();
        m_bigMedalMove.SetOut();
        m_bigMedalScale.SetOut();
        m_bigMedalAlpha.SetOut();
        m_levelsTransition.Reset();

        m_transitionRoot.anchoredPosition = Vector2.zero;
        m_transitionRoot.localScale = Vector3.one;
    }
    
    /// <summary>
    /// All timings are fractions of duration. With duration 2: the title moves in over 0.5 s and
    /// the time text starts 0.2 s later. The sound plays at 0.8 s. The level strip starts after 0.5
    /// s and runs 0.8 s, so part 2 begins about 1.3 s in.
    /// </summary>
    public void DoPostLevelTransition( float duration, LevelData level, LevelData.Medal oldMedal, LevelData.Medal newMedal )
    {        
        // The leaderboard is hidden here and only brought back in part 2.
        m_leaderboard.RefreshAndSetOut();
        m_bigMedal.GetComponent<MedalPanel>().Reset( true, newMedal );
        
        m_background.MoveIn( duration, 0f );
        m_title.MoveIn( duration * 0.25f, 0f, null, Ease.OutQuad );
        m_time.MoveIn( duration * 0.25f, duration * 0.1f, null, Ease.OutQuad );

        RectTransform bigMedalMoveTarget = null;

        // Only an improved medal (by enum order) gets a move target. The slot's own medal is
        // hidden so the big medal can land there in part 2.
        if( newMedal > oldMedal )
        {
            LevelCompleteLevel levelToMoveTo = m_levels.LevelCompleteLevel( level );
            bigMedalMoveTarget = levelToMoveTo.GetComponent<RectTransform>();
            bigMedalMoveTarget.gameObject.GetComponentInChildren<CanvasGroup>().alpha = 0f; 
        }
        
        Timer.DelayedCall( duration * 0.4f, () =>
        {
            MasterAudio.PlaySound( "LevelComplete" );
        });
        
        m_bigMedalScale.MoveIn( duration * 0.4f, duration * 0.1f, null, Ease.OutQuad );
        m_bigMedalAlpha.MoveIn( duration * 0.1f, duration * 0.1f, null, Ease.OutQuad );
        
        // Part 2 is the strip's completion callback, so the medal move and buttons wait for the
        // strip to settle.
        m_levelsTransition.MoveIn( duration * 0.4f, duration * 0.25f, () =>
        {
            DoPostLevelTransitionPart2( duration, bigMedalMoveTarget );
        });
    }
    
    /// <summary>
    /// A null target means no improvement, so the big medal simply fades out. Otherwise it flies to
    /// the slot and, on arrival, hides itself and reveals the slot's medal, swapping one for the
    /// other.
    /// </summary>
    private void DoPostLevelTransitionPart2( float duration, RectTransform bigMedalMoveTarget )
    {
        float levelBigMedalTime = duration * 0.25f;
        float buttonsTime = duration * 0.2f;

        if( bigMedalMoveTarget == null )
        {
            m_bigMedalAlpha.MoveOut( levelBigMedalTime, 0f );
        }
        else
        {
            m_bigMedalMove.MoveIn( levelBigMedalTime, bigMedalMoveTarget, 0f, () =>
            {
                m_bigMedalAlpha.SetOut();
                bigMedalMoveTarget.gameObject.GetComponentInChildren<CanvasGroup>().alpha = 1f;
            });
        }
        
        m_leftButtons.MoveIn( buttonsTime, duration * 0.15f );
        m_nextLevelButton.MoveIn( buttonsTime, duration * 0.15f );
        m_recordingButton.MoveIn( buttonsTime, duration * 0.15f );
        
        // The leaderboard uses the same length as the medal move.
        m_leaderboard.TransitionInWhenLoaded( levelBigMedalTime );
    }

    /// <summary>
    /// Zooms the whole root so the chosen level slot grows to the size of the intro-screen circle
    /// and lands on it, then calls onComplete.
    /// </summary>
    public void DoIntroScreenTransition( float duration, LevelCompleteLevel levelToTransitionTo, RectTransform introScreenCircle, System.Action onComplete )
    {
        m_leftButtons.MoveOut( duration * 0.15f );
        m_nextLevelButton.MoveOut( duration * 0.15f );
        m_recordingButton.MoveOut( duration * 0.15f );
        m_title.MoveOut( duration * 0.15f );
        m_time.MoveOut( duration * 0.15f );

        m_transitionBackground.MoveIn( duration * 0.5f, 0f );

        m_levelsTransition.MoveOut( duration, levelToTransitionTo, introScreenCircle, 0f );
        
        RectTransform levelToTransitionToRectTransform = levelToTransitionTo.GetComponent<RectTransform>();
        // Ratio of world widths, circle over slot. A circle 400 wide and a slot 100 wide, both at
        // scale 1, give 4, so the root is scaled to 4x.
        float largenessScale = introScreenCircle.sizeDelta.x * introScreenCircle.lossyScale.x / ( levelToTransitionToRectTransform.sizeDelta.x * levelToTransitionToRectTransform.lossyScale.x );

        // Offset from slot to root centre, stretched by the zoom, plus the circle position, gives
        // where the root must move. Example: root (0,0), slot (100,50), scale 4 gives (-400,-200);
        // with the circle at (10,20) that becomes (-390,-180).
        Vector2 vectorDistanceBetweenLevelCompleteCenterAndLevelCompleteLevel = m_transitionRoot.AbsolutePosition( m_canvasScaler ) - levelToTransitionToRectTransform.AbsolutePosition( m_canvasScaler );
        vectorDistanceBetweenLevelCompleteCenterAndLevelCompleteLevel *= largenessScale;

        Vector2 vectorLevelCompleteCenterToLevelSelectLevel = vectorDistanceBetweenLevelCompleteCenterAndLevelCompleteLevel + introScreenCircle.AbsolutePosition( m_canvasScaler );

        m_transitionRoot.DOAnchorPos( m_transitionRoot.anchoredPosition + vectorLevelCompleteCenterToLevelSelectLevel, duration );
        // Both tweens share duration, and onComplete fires from the scale tween.
        m_transitionRoot.DOScale( new Vector3( largenessScale, largenessScale, largenessScale), duration ).OnComplete( () =>
        {
            onComplete();
        } );

        m_leaderboard.MoveOut( duration * 0.15f, null );
    }

    public void DoLevelSelectScreenTransition( float duration, System.Action onComplete )
    {
        m_leftButtons.MoveOut( duration * 0.15f );
        m_nextLevelButton.MoveOut( duration * 0.15f );
        m_recordingButton.MoveOut( duration * 0.15f );
        m_title.MoveOut( duration * 0.15f );
        m_time.MoveOut( duration * 0.15f );
        
        // Unlike the intro exit, the background fades in only during the second half.
        m_transitionBackground.MoveIn( duration * 0.5f, duration * 0.5f );

        // onComplete is left to the level strip's move.
        m_levelsTransition.MoveOutToLevelSelect( duration, m_levelSelectAbsoluteInPosition, m_canvasScaler, onComplete );

        m_leaderboard.MoveOut( duration * 0.15f, null );
    }
}
