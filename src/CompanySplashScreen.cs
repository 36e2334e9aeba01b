using UnityEngine;

/// <summary>
/// The company logo shown first (ScreenType.CompanySplash). It fades up, stays for m_showTime
/// seconds, then fades down into the level select screen.
/// </summary>
public class CompanySplashScreen : GameScreen
{
	private const float FADE_TIME = 1f;

	[SerializeField]
	private float m_showTime = 2f;

	public override void Show()
	{
		GameController.Instance.UIController.FadeUpUI(null, FADE_TIME);

		Timer.DelayedCall(FADE_TIME + m_showTime, () =>
		{
			GameController.Instance.UIController.FadeDownUIAndThenShowScreen(UIController.ScreenType.LevelSelect, FADE_TIME);
		});
	}
}
