/*
 * Animates the level intro screen in three phases around a level load. The constructor records
 * each element's current position as its "in" target. Reset moves elements to fixed off-screen
 * offsets and makes the load fade, circle and background opaque. DoPostLevelLoadTransition fades
 * away the load cover and brings in the line, start button and recording panel.
 * DoScreenOpeningTransition slides in the text box and name, and DoScreenClosingTranstion sends
 * everything back out and fades the backdrop.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LevelIntroScreenTransition 
{
	/// <summary>
	/// Each off-screen offset is written into one axis of anchoredPosition; the other axis keeps
	/// its current value.
	/// </summary>
	const float TEXT_BACKGROUND_OUT = -800f;
	const float LINE_OUT = 110f;
	const float TEXT_OUT = 0f;
	const float START_BUTTON_OUT = 160f;
	const float CIRCLE_OUT = -675f;

	Text m_nameText;
	Text m_nickNameText;
	Button m_startLevelButton;
	Image m_loadFadeImage;
	Image m_circleImage;
	RectTransform m_lineTransform;
	RectTransform m_textBox;
	Image m_background;
	RectTransform m_recording;

	RectTransform m_nameTextTransform;
	RectTransform m_startButtonTransform;
	RectTransform m_circleTransform;

	/// <summary>
	/// These are the positions at construction time, used as the slide-in targets.
	/// </summary>
	float m_textBoxIn;
	float m_lineIn;
	float m_textIn;
	float m_startButtonIn;
	float m_circleIn;

	public LevelIntroScreenTransition(	Text nameText, Text nicknameText, Button startLevelButton, Image loadFadeImage, 
										Image circleImage, RectTransform lineTransform, RectTransform textBox, Image background, RectTransform recording)
	{
		m_nameText = nameText;
		m_nickNameText = nicknameText;
		m_startLevelButton = startLevelButton;
		m_loadFadeImage = loadFadeImage;
		m_circleImage = circleImage;
		m_lineTransform = lineTransform;
		m_textBox = textBox;
		m_background = background;
		m_recording = recording;

		m_nameTextTransform = m_nameText.GetComponent<RectTransform>();
		m_startButtonTransform = m_startLevelButton.GetComponent<RectTransform>();
		m_circleTransform = m_circleImage.GetComponent<RectTransform>();

		m_textBoxIn = m_textBox.anchoredPosition.x;
		m_lineIn = m_lineTransform.anchoredPosition.y;
		m_textIn = m_nameTextTransform.anchoredPosition.x;
		m_startButtonIn = m_startButtonTransform.anchoredPosition.x;
		m_circleIn = m_circleTransform.anchoredPosition.x;
	}

	public void Reset()
	{
		m_lineTransform.gameObject.SetActive(true);
		m_textBox.gameObject.SetActive(true);

		m_nameText.SetAlpha(0f);
		m_nickNameText.SetAlpha(0f);

		m_circleImage.SetAlpha(1f);
		m_loadFadeImage.SetAlpha(1f);
		m_background.SetAlpha(1f);

		m_textBox.anchoredPosition = new Vector2(TEXT_BACKGROUND_OUT, m_textBox.anchoredPosition.y);
		// The name text is also hidden by its zero alpha, so being at x = 0 is not what hides it.
		m_nameTextTransform.anchoredPosition = new Vector2(TEXT_OUT, m_nameTextTransform.anchoredPosition.y);
		m_lineTransform.anchoredPosition = new Vector2(m_lineTransform.anchoredPosition.x, LINE_OUT);
		m_startButtonTransform.anchoredPosition = new Vector2(START_BUTTON_OUT, m_startButtonTransform.anchoredPosition.y);
		// The recording panel shares the start button's hidden x, and in the load transition it
		// also slides to the button's shown x.
		m_recording.anchoredPosition = new Vector2(START_BUTTON_OUT, m_recording.anchoredPosition.y);
		// The circle goes back to its captured in-position, not an off-screen one, so it is fully
		// visible after Reset.
		m_circleTransform.anchoredPosition = new Vector2(m_circleIn, m_circleTransform.anchoredPosition.y);
	}

	public void DoPostLevelLoadTransition(float duration, System.Action onComplete)
	{
		// onComplete fires when the full-length fade ends; the slides take a quarter of it, for
		// example 0.5 seconds of a 2 second call.
		m_loadFadeImage.DOFade(0f, duration).OnComplete(()=> onComplete());
		m_lineTransform.DOAnchorPos(new Vector2(m_lineTransform.anchoredPosition.x, m_lineIn), duration * 0.25f);
		m_startButtonTransform.DOAnchorPos(new Vector2(m_startButtonIn, m_startButtonTransform.anchoredPosition.y), duration * 0.25f);
		m_recording.DOAnchorPos(new Vector2(m_startButtonIn, m_recording.anchoredPosition.y), duration * 0.25f);
	}

	public void DoScreenOpeningTransition(float duration, System.Action onComplete)
	{ 
		m_textBox.DOAnchorPos(new Vector2(m_textBoxIn, m_textBox.anchoredPosition.y), duration);
		// The name slide and both fades start halfway. With duration 1, the box slides for 1
		// second while the text moves and fades from 0.5 to 1 second. The callback hangs on the
		// name fade, which ends together with the box.
		m_nameTextTransform.DOAnchorPos(new Vector2(m_textIn, m_nameTextTransform.anchoredPosition.y), duration/2f).SetDelay(duration/2f);
		m_nickNameText.DOFade(1f, duration/2f).SetDelay(duration/2f);
		m_nameText.DOFade(1f, duration/2f).SetDelay(duration/2f).OnComplete(()=> onComplete());
	}

	public void DoScreenClosingTranstion(float duration)
	{
		// The circle fades only in the second half, while it slides out over the full duration.
		m_circleImage.DOFade(0f, duration * 0.5f).SetDelay(duration * 0.5f);
		m_circleTransform.DOAnchorPos(new Vector2(CIRCLE_OUT, m_circleTransform.anchoredPosition.y), duration);

		// The text box and line are deactivated once they are out; Reset reactivates them.
		m_textBox.DOAnchorPos(new Vector2(TEXT_BACKGROUND_OUT, m_textBox.anchoredPosition.y), duration * 0.5f).OnComplete(()=> m_textBox.gameObject.SetActive(false));
		m_nameTextTransform.DOAnchorPos(new Vector2(TEXT_OUT, m_nameTextTransform.anchoredPosition.y), duration * 0.25f);
		m_nameText.DOFade(0f, duration * 0.25f);
		m_nickNameText.DOFade(0f, duration * 0.5f);
		m_lineTransform.DOAnchorPos(new Vector2(m_lineTransform.anchoredPosition.x, LINE_OUT), duration * 0.15f).OnComplete(()=> m_lineTransform.gameObject.SetActive(false));
		
		m_startButtonTransform.DOAnchorPos(new Vector2(START_BUTTON_OUT, m_startButtonTransform.anchoredPosition.y), duration * 0.25f);
		m_recording.DOAnchorPos(new Vector2(START_BUTTON_OUT, m_recording.anchoredPosition.y), duration * 0.25f);

		// The background fades over the full duration, finishing together with the circle, later
		// than every other tween.
		m_background.DOFade(0f, duration);
	}
}
