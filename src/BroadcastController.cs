/*
 * Wraps the BroadcastSystem singleton for the game and keeps local flags for availability,
 * broadcasting, mic, front camera and pause, read from the system by RefreshSettings. Awake
 * subscribes to the system's static start, stop and error events, and OnDestroy removes them.
 * StartBroadcast asks the system to set up; on success the broadcast panel shows a countdown and
 * then calls StartBroadcasting. Start and stop results update the broadcasting flag and raise
 * OnStarted or OnStopped, while failures go out through OnBroadcastError. When the app returns to
 * the foreground during a broadcast, it marks itself paused and asks the player to resume or stop.
 */
using System;

using UnityEngine;

using SA.Common.Pattern;

/// <summary>
/// Manages the overall state of
/// our attempt to broadcast the
/// game to the public.
/// 
/// Once broadcasting is set up,
/// we show the countdown
/// and begin broadcasting.
/// </summary>
public class BroadcastController : MonoBehaviour {
  #region Variables
  /// <summary>
  /// These start with empty delegates, so they can be raised below without null checks even when
  /// nobody has subscribed.
  /// </summary>
  public event Action OnStarted = delegate { };
  public event Action OnStopped = delegate { };
  public event Action<SA.Common.Models.Result> OnBroadcastError = delegate { };

	private bool m_available = false;
	public bool Available
	{
		get { return m_available; }
	}

  private bool m_broadcasting = false;
  public bool Broadcasting
  {
    get { return m_broadcasting; }
  }

  private bool m_micOn = false;
  public bool MicOn
  {
    get { return m_micOn; } 
  }

  private bool m_frontCamOn = false;
  public bool FrontCamOn
  {
    get { return m_frontCamOn; }
  }
 
  private bool m_isPaused = false;
	public bool Paused
	{
		get { return m_isPaused; }
	}
  #endregion
  
  #region Unity
  protected void Awake()
  {
    // BroadcastSystem's events are static, so the handlers must be removed in OnDestroy, or the
    // events would keep calling this component after it is destroyed.
    BroadcastSystem.OnBroadcastStart += HandleBroadcastStartComplete; 
    BroadcastSystem.OnBroadcastStop += HandleBroadcastStopComplete; 
    BroadcastSystem.OnBroadcastError += HandleBroadcastError; 
    RefreshSettings();
  }

  protected void OnDestroy()
  {
    BroadcastSystem.OnBroadcastStart -= HandleBroadcastStartComplete;
    BroadcastSystem.OnBroadcastStop -= HandleBroadcastStopComplete;
    BroadcastSystem.OnBroadcastError -= HandleBroadcastError;
    // The setup handler is only added in StartBroadcast, but it is removed here as well. Removing
    // a handler that was never added does nothing.
    BroadcastSystem.OnBroadcastSetup -= ShowCountdownAndThenStart;
  }
  #endregion

  #region Methods
  public void StartBroadcast(float playButtonX, float playButtonY, float playButtonWidth, float playButtonHeight)
  {
    // Removing the handler before adding it leaves exactly one subscription, however many times
    // StartBroadcast runs, so one setup result shows one countdown.
    BroadcastSystem.OnBroadcastSetup -= ShowCountdownAndThenStart;
    BroadcastSystem.OnBroadcastSetup += ShowCountdownAndThenStart;
    BroadcastSystem.Instance.Setup(playButtonX, playButtonY, playButtonWidth, playButtonHeight);
  }

  private void ShowCountdownAndThenStart(SA.Common.Models.Result result)
  {
    if (result.IsSucceeded)
    {
      // StartBroadcasting is passed as the callback, so the broadcast only starts once the
      // countdown panel calls it.
      GameController.Instance.UIController.BroadcastPanel.ShowCountdown(
        BroadcastSystem.Instance.StartBroadcasting);
    }
    else
    {
      OnBroadcastError(result);
    }
  }
  
  public void StopBroadcast()
  {
    BroadcastSystem.Instance.StopBroadcasting();
  }
  
  public void PauseBroadcast()
  {
    // The flag is set locally right away and is not confirmed by any event from the system.
    m_isPaused = true;
    BroadcastSystem.Instance.PauseBroadcasting();
  }
  
  public void ResumeBroadcast()
  {
    m_isPaused = false;
	BroadcastSystem.Instance.ResumeBroadcasting();
  }
  
  public void ToggleMic()
  {
    if (m_micOn)
    {
      m_micOn = false;
	  BroadcastSystem.Instance.DisableMic();
    }
    else
    {
      m_micOn = true;
      BroadcastSystem.Instance.EnableMic();
    }
  }
  
  public void ToggleFrontCam()
 {
    if (m_frontCamOn)
    {
      DisableFrontCam();
    }
    else
    {
      EnableFrontCam();
    }
  }
  
  public void EnableFrontCam()
  {
    // The camera rectangle is read from the UI panel each time the front camera is enabled.
    Rect camRect = GameController.Instance.UIController.BroadcastPanel.FrontCameraRect;
    BroadcastSystem.Instance.EnableFrontCam(camRect.x, camRect.y, camRect.width, camRect.height);
    m_frontCamOn = true;
  }
  
  public void DisableFrontCam()
  {
    BroadcastSystem.Instance.DisableFrontCam();
    m_frontCamOn = false;
  }
  
  private void HandleBroadcastStartComplete(SA.Common.Models.Result result)
  {
    if (result.IsSucceeded)
    {
      m_broadcasting = true;
      OnStarted();
    }
    else
    {
      OnBroadcastError(result);
    }
  }
  
  private void HandleBroadcastStopComplete(SA.Common.Models.Result result)
  {  
    // The flag is cleared and OnStopped is raised even when stopping failed. The error is reported
    // afterwards.
    m_broadcasting = false;
    OnStopped();
    if (result.IsFailed)
    {
      OnBroadcastError(result);
    }
  }
  
  private void HandleBroadcastError(SA.Common.Models.Result result)
  {
    GameController.Instance.UIController.BroadcastPanel.ShowError(result.Error.Message);
    OnBroadcastError(result);
    // The flags are read again, since an error may have changed the system's state.
    RefreshSettings();
  }

  #endregion
  
  #region Application pause
  
  protected void OnApplicationPause(bool appInBackground)
  {
    // A false argument means the app has come back to the foreground.
    if (!appInBackground)
    {
      RefreshSettings();
      if (m_broadcasting)
      {
        // Only the local flag is set here, without calling PauseBroadcasting. The popup's resume
        // action clears it through ResumeBroadcast.
        m_isPaused = true;
        GameController.Instance.UIController.BroadcastPanel.ShowResumePopup(() => { ResumeBroadcast(); }, () => { StopBroadcast(); });
      }
    }
  }
  
  #endregion
  
  #region Helpers
  
  private void RefreshSettings()
  {
    m_available = BroadcastSystem.Instance.IsAvailable();
    // Each later flag depends on m_available, and && skips the query when the system is
    // unavailable, so in that case every flag ends up false.
    m_broadcasting = m_available && BroadcastSystem.Instance.IsBroadcasting();
    m_micOn = m_available && BroadcastSystem.Instance.IsMicEnabled();
    m_frontCamOn = m_available && BroadcastSystem.Instance.IsFrontCamEnabled();
    m_isPaused = m_available && BroadcastSystem.Instance.IsPaused();
  }
  #endregion
}
