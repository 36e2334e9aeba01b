using System;
using DarkTonic.MasterAudio;
using UnityEngine;

/// <summary>
/// Shown while the game is paused (ScreenType.Pause). The HUD sets Paused when it pauses, and
/// clears it once it has faded back in after Resume.
/// </summary>
public class PauseScreen : GameScreen
{
	private const float FADE_TIME = 0.5f;

	private static bool s_paused = false;
	private static float s_timeScaleBeforePause = 1f;

	/// <summary>
	/// Raised with the new value each time Paused changes.
	/// </summary>
	public static event Action<bool> OnPauseToggled;

	/// <summary>
	/// Pausing stops game time (Time.timeScale 0); unpausing gives back the time scale that was in
	/// use before.
	/// </summary>
	public static bool Paused
	{
		get { return s_paused; }
		set
		{
			if (value != s_paused)
			{
				s_paused = value;

				if (value)
				{
					s_timeScaleBeforePause = Time.timeScale;
					Time.timeScale = 0f;
				}
				else
				{
					Time.timeScale = s_timeScaleBeforePause;
				}

				if (OnPauseToggled != null)
				{
					OnPauseToggled(value);
				}
			}
		}
	}

	/// <summary>
	/// Set by Resume so that repeated taps fade back only once per showing.
	/// </summary>
	private bool m_resuming;

	protected void Start()
	{
		HardwareBackButton.RegisterListener(HandleBackPressed);
	}

	public override void Show()
	{
		m_resuming = false;

		// The screen fades in over the game, which the HUD has just faded out of.
		GetComponent<CanvasGroup>().alpha = 0f;
		GameController.Instance.UIController.FadeUpUIWithoutPanel(null, FADE_TIME);
	}

	/// <summary>
	/// Fades back to the HUD, which then fades itself in and unpauses.
	/// </summary>
	public void Resume()
	{
		if (!m_resuming)
		{
			m_resuming = true;
			MasterAudio.PlaySound(AudioController.Pressed);
			GameController.Instance.UIController.FadeDownUIWithoutPanelAndThenShowScreen(UIController.ScreenType.HUD, FADE_TIME);
		}
	}

	private bool HandleBackPressed()
	{
		if (gameObject.activeInHierarchy)
		{
			Resume();
			return true;
		}

		return false;
	}
}
