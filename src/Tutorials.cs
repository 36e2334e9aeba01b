using System;
using UnityEngine;

/// <summary>
/// The HUD's tutorial layer. Its Tutorial children, in hierarchy order, are the game's tutorials:
/// the one at index TutorialData.NextTutorialIndex is shown next. A tutorial stays up for at least
/// the given duration and until it reports complete; it is then hidden, recorded as done, and the
/// level is told to go on.
/// </summary>
public class Tutorials : MonoBehaviour
{
	private Tutorial[] m_tutorials;
	private Tutorial m_currentTutorial;
	private TutorialData m_tutorialData;
	private Action m_onTutorialComplete;
	private float m_minTimeLeft;

	protected void Awake()
	{
		m_tutorials = GetComponentsInChildren<Tutorial>(true);

		foreach (Tutorial tutorial in m_tutorials)
		{
			tutorial.Initialise();
			tutorial.Hide();
		}
	}

	public void ShowNextTutorial(TutorialData tutorialData, LevelCameras cameras, float duration, Action onTutorialComplete)
	{
		m_tutorialData = tutorialData;
		m_onTutorialComplete = onTutorialComplete;
		m_minTimeLeft = duration;

		m_currentTutorial = m_tutorials[tutorialData.NextTutorialIndex];
		m_currentTutorial.Show(cameras);
	}

	protected void Update()
	{
		if (m_currentTutorial != null)
		{
			m_minTimeLeft -= Time.deltaTime;

			if (m_minTimeLeft <= 0f && m_currentTutorial.IsComplete())
			{
				m_currentTutorial.Hide();
				m_currentTutorial = null;

				m_tutorialData.CompleteTutorial();
				m_onTutorialComplete();
			}
		}
	}
}
