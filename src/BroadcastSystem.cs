/*
 * A scene-persistent singleton that the broadcast controller drives, with static setup, start,
 * stop and error events carrying a Result. In the code shown, the action methods have empty bodies
 * and every state query returns false, so the controller's cached flags all read false.
 */
using UnityEngine;
using System;
using SA.Common.Pattern;

public class BroadcastSystem : Singleton<BroadcastSystem> {
  #region Events
  /// <summary>
  /// Static and started with empty delegates, so raising them without subscribers cannot throw.
  /// </summary>
  public static event Action<SA.Common.Models.Result> OnBroadcastSetup = delegate { };
  public static event Action<SA.Common.Models.Result> OnBroadcastStart = delegate { };
  public static event Action<SA.Common.Models.Result> OnBroadcastStop = delegate { };
  public static event Action<SA.Common.Models.Result> OnBroadcastError = delegate { };
  #endregion

  #region Unity
  protected void Awake() {
    // The object survives scene loads, so the single instance and its subscribers stay in place
    // across scenes.
    DontDestroyOnLoad(gameObject);
  }
  #endregion

  #region Broadcast Controller
  public void Setup(float playButtonX, float playButtonY, float playButtonWidth, float playButtonHeight) { }

  public void StartBroadcasting() { }

  public void StopBroadcasting() { }

  public void PauseBroadcasting() { }

  public void ResumeBroadcasting() { }

  public bool IsAvailable() {
    return false;
  }

  public bool IsPaused() {
    return false;
  }

  public bool IsBroadcasting() {
    return false;
  }

  public void EnableFrontCam(float x, float y, float width, float height) { }

  public void DisableFrontCam() { }

  public void EnableMic() { }

  public void DisableMic() { }

  public bool IsMicEnabled() {
    return false;
  }

  public bool IsFrontCamEnabled() {
    return false;
  }
  #endregion

}
