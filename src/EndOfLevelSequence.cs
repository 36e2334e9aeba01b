/*
 * Runs the end-of-level camera effect. It can turn and zoom the game camera onto a target, and it
 * slows global time and locks interactive input. On StartTransitionBack, or after a five-second
 * fallback, it tweens the camera back and restores normal time. The constructor records the
 * camera's starting view for these restores, and Reset snaps back to it at once.
 */
using DG.Tweening;
using UnityEngine;

public class EndOfLevelSequence
{
    private const float ZOOMED_FOV = 10.0f;
    /// <summary>
    /// A scale of 0.1 makes each game second last ten real seconds.
    /// </summary>
    public const float DEFAULT_SLOWED_TIME_SCALE = 0.1f;
    private const float MAX_SEQUENCE_TIME = 5.0f;

    private Camera m_camera;
    private Tweener m_cameraLookAtTweener;
    private Tweener m_cameraFovTweener;
    private float m_defaultFieldOfView;
    private Quaternion m_defaultRotation = Quaternion.identity;
    private bool m_sequenceActive = false;
    private int m_sequenceCount = 0;

    /// <summary>
    /// The camera's view at construction is what every restore returns to.
    /// </summary>
    public EndOfLevelSequence(LevelCameras cameras)
    {
        m_camera = cameras.Game.Active;
        m_defaultFieldOfView = m_camera.fieldOfView;
        m_defaultRotation = m_camera.transform.rotation;
    }

    public void Reset()
    {
        KillTweens();
        
        m_camera.fieldOfView = m_defaultFieldOfView;
        m_camera.transform.rotation = m_defaultRotation;
        SetTimeScale(1.0f);

        m_sequenceActive = false;
    }

    public void StartTransition(Vector3 zoomTarget, float slowedTimeScale, bool zoom, float duration)
    {
        if(!m_sequenceActive)
        {
            if(zoom)
            {
                // SetUpdate(true) runs the tween on unscaled time, so the zoom plays at full speed
                // while time is slowed.
                m_cameraLookAtTweener = m_camera.transform.DOLookAt(zoomTarget, duration)
                    .SetEase(Ease.OutQuad).SetUpdate(true).OnComplete(()=>
                        {
                            // Cleared on completion so KillTweens does not touch a finished
                            // tweener.
                            m_cameraLookAtTweener = null;
                        });

                m_cameraFovTweener = m_camera.DOFieldOfView(ZOOMED_FOV, duration)
                    .SetEase(Ease.OutQuad).SetUpdate(true).OnComplete(()=>
                        {
                            m_cameraFovTweener = null;
                        });
            }

            SetTimeScale(slowedTimeScale);

            GameController.Instance.InteractiveElementController.InputLocked = true;
            m_sequenceActive = true;

            // Restores after MAX_SEQUENCE_TIME seconds if nothing restored sooner; once ended,
            // this call does nothing because of the active check, nor once a later sequence has
            // started.
            int sequence = ++m_sequenceCount;
            Timer.DelayedCall(MAX_SEQUENCE_TIME, () =>
            {
                if (sequence == m_sequenceCount)
                {
                    StartTransitionBackAfterMaxDelay();
                }
            });
        }
    }

    public void StartTransitionBack(float duration)
    {
        if(m_sequenceActive)
        {
            KillTweens();
            // The time scale goes back to 1 right after, so these tweens run at normal speed.
            m_camera.DOFieldOfView(m_defaultFieldOfView, duration);
            m_camera.transform.DORotate(m_defaultRotation.eulerAngles, duration);

            SetTimeScale(1.0f);

            m_sequenceActive = false;
        }
    }

    private void StartTransitionBackAfterMaxDelay()
    {
        StartTransitionBack(Level.END_OF_LEVEL_SEQUENCE_TRANSITION_BACK_TIME);
    }

    private void SetTimeScale(float scale)
    {
        // This is global and affects every scaled-time update, physics included.
        Time.timeScale = scale;
    }

    private void KillTweens()
    {
        if(m_cameraLookAtTweener != null)
        {
            m_cameraLookAtTweener.Kill();
            m_cameraLookAtTweener = null;
        }
        if(m_cameraFovTweener != null)
        {
            m_cameraFovTweener.Kill();
            m_cameraFovTweener = null;
        }
    }
}
