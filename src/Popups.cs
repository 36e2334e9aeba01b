using System;
using UnityEngine;

/// <summary>
/// Holds the popups opened over the level select screen. Each popup is a Popup component below
/// this object whose GameObject is named after its Type ("Settings", "Info", "Leaderboard"). The
/// popups are initialised and hidden on Awake, and the back button closes the open one.
/// </summary>
public class Popups : MonoBehaviour
{
	public enum Type
	{
		Settings,
		Info,
		Leaderboard
	}

	private Popup[] m_popups;

	protected void Awake()
	{
		m_popups = GetComponentsInChildren<Popup>(true);

		foreach (Popup popup in m_popups)
		{
			popup.Initialise();
			popup.gameObject.SetActive(false);
		}

		HardwareBackButton.RegisterListener(HandleBackPressed);
	}

	/// <summary>
	/// Slides the popup of this type in over duration seconds. onClosing is called when it starts
	/// to close.
	/// </summary>
	public void Show(Type type, Action onClosing, float duration)
	{
		Popup popup = Array.Find(m_popups, candidate => candidate.name == type.ToString());
		popup.Open(onClosing, duration);
	}

	private bool HandleBackPressed()
	{
		Popup openPopup = Array.Find(m_popups, popup => popup.IsOpen);

		if (openPopup != null)
		{
			openPopup.Close();
			return true;
		}

		return false;
	}
}
