/*
 * Holds the tweens for the level-failed screen. The constructor wraps the three buttons in
 * MoveTransition objects with their off-screen offsets, Reset snaps everything to the hidden
 * state, and MoveIn animates it back in.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LevelFailedScreenTransition 
{
	/// <summary>
	/// The main-menu and no-ads buttons share this offset; the restart button uses RESTART_OUT.
	/// </summary>
	const float MAINMENU_OUT = -125f;
	const float RESTART_OUT = 400f;

	MoveTransition m_mainMenu;
	MoveTransition m_noAds;
	MoveTransition m_restartButton;
	CanvasGroup m_text;
	Image m_backgroundImage;

	public LevelFailedScreenTransition(RectTransform mainMenuButton, RectTransform noAdsButton,RectTransform restartButton, CanvasGroup textRoot, Image backgroundImage)
	{
		m_mainMenu = new MoveTransition(mainMenuButton, MAINMENU_OUT, 0f);
		m_noAds = new MoveTransition(noAdsButton, MAINMENU_OUT, 0f);
		m_restartButton = new MoveTransition(restartButton, RESTART_OUT, 0f);
		m_text = textRoot;
		m_backgroundImage = backgroundImage;
	}

	public void Reset()
	{
		m_mainMenu.SetOut();
		m_noAds.SetOut();
		m_restartButton.SetOut();
		m_text.alpha = 0f;
		m_backgroundImage.SetAlpha(0f);
	}

	public void MoveIn(float duration, float delay)
	{
		// Each button gets 0.3 and 0.7 of the duration; with 1.5 these are 0.45 and 1.05 seconds.
		m_mainMenu.MoveIn(duration * 0.3f, duration * 0.7f, null, Ease.OutQuad);
		m_noAds.MoveIn(duration * 0.3f, duration * 0.7f, null, Ease.OutQuad);
		m_restartButton.MoveIn(duration * 0.3f, duration * 0.7f, null, Ease.OutQuad);
		// The text fades over the full duration, while the background reaches full opacity
		// halfway, after 0.75 seconds for a duration of 1.5.
		m_text.DOFade(1f, duration).SetEase(Ease.Linear);
		m_backgroundImage.DOFade(1f, duration * 0.5f).SetEase(Ease.Linear);
	}
}
