/*
 * Owns two alternative cameras, one for iPad-like aspect ratios and one standard, and runs
 * whichever suits the device. Init must be called first: it picks and enables that camera, records
 * its pose and field of view as the reset state, and applies and then follows the device quality
 * settings. The move methods build a DOTween sequence that animates position, orientation and
 * field of view together. Only one sequence exists at a time, because each new one kills the
 * previous, and a single pending completion callback is held with it. Match and TweenToMatch copy
 * or animate toward another LevelCamera's active camera.
 */
using DG.Tweening;
using System;
using UnityEngine;

public class LevelCamera : MonoBehaviour
{
    public Camera Standard
    {
        get { return m_standard; }
        set { m_standard = value; }
    }
    
    public Camera IPad
    {
        get { return m_iPad; }
        set { m_iPad = value; }
    }

    public Camera Active
    {
        get { return m_activeCamera; }
    }

    [SerializeField]
    private Camera m_standard;

    [SerializeField]
    private Camera m_iPad;

    private Vector3 m_resetPosition = Vector3.zero;

    private Quaternion m_resetRotation = Quaternion.identity;

    private Camera m_activeCamera = null;

    private Sequence m_tweenSequence = null;

    private float m_resetFOV = 0f;

    /// <summary>
    /// Callback for the current sequence only; it is replaced whenever a new sequence starts, so a
    /// killed sequence's callback never runs.
    /// </summary>
    private Action m_tweenCompleteCallback;

    /// <summary>
    /// Set in Init and used in OnDestroy to unsubscribe; stays null if Init never ran.
    /// </summary>
    private DeviceQuality m_deviceQuality = null;

    public void Init()
    {
        // activate the camera being used
        // should be standard or ipad equivalent
        m_standard.gameObject.SetActive(false);
        // Both cameras are turned off first so exactly one is left active below.
        m_iPad.gameObject.SetActive(false);

        m_activeCamera = EquivalentDevice.DeviceHasIPadAspect() ? m_iPad : m_standard;
        m_activeCamera.gameObject.SetActive(true);

        // The reset state is captured from the chosen camera as placed in the scene, before any
        // tween has moved it.
        m_resetPosition = m_activeCamera.transform.position;
        m_resetRotation = m_activeCamera.transform.rotation;
        m_resetFOV = m_activeCamera.fieldOfView;

        // Update the camera effects based on the device quality defined in game settings
        RefreshQuality();

        // Subscribe to device quality change callback
        m_deviceQuality = GameController.Instance.DeviceQuality;
        // Quality changes reapply the settings to both cameras, not only the active one.
        m_deviceQuality.OnDeviceQualitySettingsChanged += RefreshQuality;
    }

    protected void OnDestroy()
    {
        // Unsubscribe from device quality change callback
        if (m_deviceQuality != null)
        {
            m_deviceQuality.OnDeviceQualitySettingsChanged -= RefreshQuality;
        }
    }

    public void ResetCamera()
    {
        // Stops any running move first; otherwise it would keep animating the camera away from the
        // pose set here.
        ResetTweens();
        m_activeCamera.transform.position = m_resetPosition;
        m_activeCamera.transform.rotation = m_resetRotation;
        m_activeCamera.fieldOfView = m_resetFOV;
    }

    public void TweenToResetPosition(float duration, Action tweenCompleteCallback)
    {
        ResetTweens();
        // Passes false for unscaled time, so this move slows or stops with Time.timeScale.
        TweenCameraTo(m_activeCamera, m_resetRotation, m_resetPosition, m_resetFOV, duration, false, tweenCompleteCallback);
    }

    /// <summary>
    /// Tweens to the other camera's position, rotation and field of view.
    /// </summary>
    public void TweenToMatch(LevelCamera other, float duration, Action tweenCompleteCallback)
    {
        // Reads the other camera's pose once, at call time; if that camera moves later, the tween
        // still heads to this snapshot.
        var otherCamera = other.m_activeCamera;
        
        TweenCameraTo(m_activeCamera,
            otherCamera.transform.rotation,
            otherCamera.transform.position,
            otherCamera.fieldOfView,
            duration, false, tweenCompleteCallback);
    }

    public void Match(LevelCamera other)
    {
        // Instant copy with no tween; any sequence already running on this camera is not stopped.
        m_activeCamera.transform.position = other.m_activeCamera.transform.position;
        m_activeCamera.transform.rotation = other.m_activeCamera.transform.rotation;
        m_activeCamera.fieldOfView = other.m_activeCamera.fieldOfView;
    }

    public void ZoomToTarget(Vector3 zoomTarget, float fov, float duration, bool useUnscaledTime, Action tweenCompleteCallback)
    {
        // Keeps the current position and only turns to face the target while the field of view
        // changes, for example a zoom from 60 to 30 degrees on the spot.
        TweenCameraTo(m_activeCamera, zoomTarget, m_activeCamera.transform.position, fov, duration, useUnscaledTime, tweenCompleteCallback);
    }

    /// <summary>
    /// This overload aims the camera at a world point, while the other one turns it to a given
    /// rotation. In both, the three tweens are inserted at time 0, so they run side by side over
    /// the same duration.
    /// </summary>
    private void TweenCameraTo(Camera cameraToTween, Vector3 lookAt, Vector3 position, float fov, float duration, bool useUnscaledTime, Action tweenCompleteCallback)
    {
        ResetTweens();

        m_tweenCompleteCallback = tweenCompleteCallback;

        // OnComplete sits on the sequence, so the stored callback fires once, after all three
        // parts finish; useUnscaledTime true makes the move ignore Time.timeScale.
        m_tweenSequence = DOTween.Sequence().SetUpdate(useUnscaledTime).OnComplete(OnTweenComplete);
        m_tweenSequence.Insert(0, cameraToTween.transform.DOLookAt(lookAt, duration)).SetUpdate(useUnscaledTime).SetEase(Ease.InOutQuad);
        m_tweenSequence.Insert(0, cameraToTween.transform.DOMove(position, duration)).SetUpdate(useUnscaledTime).SetEase(Ease.InOutQuad);
        m_tweenSequence.Insert(0, cameraToTween.DOFieldOfView(fov, duration)).SetEase(Ease.InOutQuad);
    }

    private void TweenCameraTo(Camera cameraToTween, Quaternion rotation, Vector3 position, float fov, float duration, bool useUnscaledTime, Action tweenCompleteCallback)
    {
        ResetTweens();

        m_tweenCompleteCallback = tweenCompleteCallback;

        m_tweenSequence = DOTween.Sequence().SetUpdate(useUnscaledTime).OnComplete(OnTweenComplete);
        m_tweenSequence.Insert(0, cameraToTween.transform.DORotateQuaternion(rotation, duration)).SetUpdate(useUnscaledTime).SetEase(Ease.InOutQuad);
        m_tweenSequence.Insert(0, cameraToTween.transform.DOMove(position, duration)).SetUpdate(useUnscaledTime).SetEase(Ease.InOutQuad);
        m_tweenSequence.Insert(0, cameraToTween.DOFieldOfView(fov, duration)).SetEase(Ease.InOutQuad);
    }

    /// <summary>
    /// The callback is cleared before invoking, so a callback that starts a new tween keeps that
    /// tween's own callback.
    /// </summary>
    private void OnTweenComplete()
    {
        // Cleared first so a later ResetTweens has no finished sequence to kill; a callback that
        // starts a new move sets this field again.
        m_tweenSequence = null;

        if (m_tweenCompleteCallback != null)
        {
            Action callback = m_tweenCompleteCallback;
            m_tweenCompleteCallback = null;
            callback();
        }
    }

    private void ResetTweens()
    {
        if (m_tweenSequence != null)
        {
            // Kill stops the sequence without running its OnComplete, so the pending callback is
            // not invoked.
            m_tweenSequence.Kill();
            m_tweenSequence = null;
        }
    }

    private void RefreshQuality()
    {
        // Update the camera effects based on the current device quality settings
        bool antiAliasingEnabled = GameController.Instance.DeviceQuality.AntiAliasingEnabled;
        bool otherFxEnabled = GameController.Instance.DeviceQuality.AdditionalPostFxEnabled;

        // Standard and IPad are both refreshed, whichever of them is active.
        RefreshQuality(m_standard, antiAliasingEnabled, otherFxEnabled);
        RefreshQuality(m_iPad, antiAliasingEnabled, otherFxEnabled);
    }

    private void RefreshQuality(Camera camera, bool antiAliasingEnabled, bool otherFxEnabled)
    {
        var fxaa = camera.GetComponent<FXAA>();
        // Either effect component may be missing from a camera, in which case that effect is
        // skipped.
        if(fxaa != null)
        {
            fxaa.enabled = antiAliasingEnabled;
        }

        var fxpro = camera.GetComponent<FxPro>();
        if (fxpro != null)
        {
            fxpro.enabled = otherFxEnabled;
            fxpro.Quality = FxProNS.EffectsQuality.Fastest; // Setting this to 'Fastest' should disable vignette - which resolved issue with bokeh ("dark blobs") color banding
        }
    }
}
