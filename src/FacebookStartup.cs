using System;
using UnityEngine;

/// <summary>
/// Starts Facebook and signs the player in and out for the friends leaderboard. Facebook is only
/// used where the player's country allows it.
/// </summary>
public class FacebookStartup : MonoBehaviour
{
	/// <summary>
	/// The key CountryDetection saves the detected country under.
	/// </summary>
	private const string COUNTRY_CODE_KEY = "CountryCode";

	private Action m_onInitComplete;
	private Action m_onLoginComplete;
	private bool m_initStarted;

	public bool LoggedIn
	{
		get { return SPFacebook.Instance.IsLoggedIn; }
	}

	/// <summary>
	/// Decided by the detected country, or the one saved from an earlier detection; an unknown
	/// country allows Facebook.
	/// </summary>
	public static bool CurrentCountryAllowsFacebook()
	{
		CountryDetection detection = GameController.Instance.CountryDetection;
		string countryCode = detection != null && detection.success ? detection.countryCode : PlayerPrefs.GetString(COUNTRY_CODE_KEY, string.Empty);

		return CountryData.CountryAllowsFacebook(countryCode);
	}

	/// <summary>
	/// Calls onComplete once Facebook is initialised, at once if it already is. Every caller
	/// waiting on the same start is called.
	/// </summary>
	public void Init(Action onComplete)
	{
		if (SPFacebook.Instance.IsInited)
		{
			if (onComplete != null)
			{
				onComplete();
			}
		}
		else
		{
			m_onInitComplete += onComplete;

			if (!m_initStarted && CurrentCountryAllowsFacebook())
			{
				m_initStarted = true;
				SPFacebook.OnInitCompleteAction += HandleInitComplete;
				SPFacebook.Instance.Init();
			}
		}
	}

	/// <summary>
	/// Calls onComplete when the login attempt ends, whether or not it succeeded.
	/// </summary>
	public void Login(Action onComplete)
	{
		m_onLoginComplete = onComplete;
		SPFacebook.OnAuthCompleteAction += HandleAuthComplete;
		SPFacebook.Instance.Login();
	}

	public void Logout(Action onComplete)
	{
		SPFacebook.Instance.Logout();

		if (onComplete != null)
		{
			onComplete();
		}
	}

	private void HandleInitComplete()
	{
		SPFacebook.OnInitCompleteAction -= HandleInitComplete;

		Action onInitComplete = m_onInitComplete;
		m_onInitComplete = null;

		if (onInitComplete != null)
		{
			onInitComplete();
		}
	}

	private void HandleAuthComplete(FB_Result result)
	{
		SPFacebook.OnAuthCompleteAction -= HandleAuthComplete;

		if (m_onLoginComplete != null)
		{
			m_onLoginComplete();
			m_onLoginComplete = null;
		}
	}
}
