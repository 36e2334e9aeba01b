using System;
using UnityEngine;
using UnityEngine.Apple.ReplayKit;

/// <summary>
/// Records each level attempt with ReplayKit when the player has switched recording on. A new
/// attempt replaces the previous recording; the level's end stops it so it can be viewed.
/// </summary>
public class RecordingController : MonoBehaviour
{
	private bool m_recordingActive;

	/// <summary>
	/// The player's choice; always false where the platform cannot record.
	/// </summary>
	public bool RecordingActive
	{
		get { return m_recordingActive && RecordingIsAvailableOnPlatform(); }
		set { m_recordingActive = value; }
	}

	public bool RecordingIsAvailableOnPlatform()
	{
		return ReplayKit.APIAvailable;
	}

	protected void Awake()
	{
		Level.OnLevelEnd += HandleLevelEnd;
	}

	protected void OnDestroy()
	{
		Level.OnLevelEnd -= HandleLevelEnd;
	}

	/// <summary>
	/// Starts a fresh recording when recording is on, then calls onStarted either way.
	/// </summary>
	public void StartRecording(Action onStarted)
	{
		if (RecordingActive)
		{
			StopRecording();
			ReplayKit.StartRecording();
		}

		if (onStarted != null)
		{
			onStarted();
		}
	}

	public void ViewRecording()
	{
		StopRecording();

		if (ReplayKit.recordingAvailable)
		{
			ReplayKit.Preview();
		}
	}

	private void StopRecording()
	{
		if (ReplayKit.isRecording)
		{
			ReplayKit.StopRecording();
		}
	}

	private void HandleLevelEnd(Level level)
	{
		StopRecording();
	}
}
