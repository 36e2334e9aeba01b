/*
 * Holds the tweens for a level button's rotation, text box width and text alpha. The state
 * captured at construction serves as the shown targets.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectLevelButtonAnimation
{
    private RectTransform m_buttonRoot;
    private RectTransform m_textBox;
    private Text m_text;
    private bool m_leftSidedText;

    private Quaternion m_showRotation = Quaternion.identity;

    private Vector2 m_showTextBoxSize = Vector2.zero;
    private float m_showTextAlpha = 0;

    public LevelSelectLevelButtonAnimation(RectTransform buttonRoot, RectTransform textBox, Text text, bool leftSidedText)
    {
        m_buttonRoot = buttonRoot;
        m_textBox = textBox;
        m_text = text;

        m_leftSidedText = leftSidedText;

        m_showRotation = m_buttonRoot.rotation;
        m_showTextBoxSize = m_textBox.sizeDelta;
        m_showTextAlpha = m_text.color.a;
    }

    public void Reset(bool visible)
    {
        m_buttonRoot.rotation = m_showRotation;

        // A visible button starts collapsed, while a button on another page starts fully shown.
        if (visible)
        {
            HideTextBox();
        }
        else
        {
            ShowTextBox();
        }
    }

    public void ShowTextBox()
    {
        m_textBox.GetComponent<RectTransform>().sizeDelta = m_showTextBoxSize;
        m_text.SetAlpha(m_showTextAlpha);
    }


    public void HideTextBox()
    {
        // Keeps the height, so only the width collapses.
        m_textBox.GetComponent<RectTransform>().sizeDelta = new Vector2(0, m_textBox.sizeDelta.y);
        m_text.SetAlpha(0);
    }

    public void StartIntroAnimation(float duration)
    {
        // Turns the button edge-on about Y, in a direction set by which side its text is on.
        m_buttonRoot.DORotate(new Vector3(0, m_leftSidedText ? 90 : -90, 0), duration);
    }

    public void StartIntroTriggerAnimation(float duration)
    {
        m_text.DOFade(0, duration / 2);
        m_textBox.DOSizeDelta(new Vector2(0, m_textBox.sizeDelta.y), duration);
    }

    public void StartShowAnimation(float duration)
    {
        // The box widens over the whole duration while the text fades in during the second half.
        // For a duration of 0.75 s, the fade runs from 0.375 s to 0.75 s.
        m_text.DOFade(m_showTextAlpha, 0.5f * duration).SetDelay(0.5f * duration);
        m_textBox.DOSizeDelta(m_showTextBoxSize, duration);
    }
}
