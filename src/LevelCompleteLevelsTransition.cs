/*
 * Animates the level-complete row in and out. The main line, gold line, levels root and gold level
 * slide, each level scales, and each level's medal panel fades. The constructor finds these
 * children by name and builds one transition per element. Reset snaps them to their starting state
 * before MoveIn, whose timings are fractions of the given duration. MoveOut shrinks every level
 * but the chosen one, and MoveOutToLevelSelect slides the levels root onto a screen position.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Scripts.Core.Tools.UIShapes;
using DarkTonic.MasterAudio;

public class LevelCompleteLevelsTransition
{
	private const float MAIN_LINE_OUT = 600f;
	private const float GOLD_LINE_OUT = 53f;
	private const float LEVELS_OUT = 600f;
	private const float GOLD_LEVEL_OUT = 80f;

	private LevelCompleteLevel m_goldLevel;
	private UILine m_goldLine;
	private List<LevelCompleteLevel> m_levels;
	private RectTransform m_levelsMoveRoot;

	private MoveTransition m_mainLine;
	private MoveTransition m_goldLineTransition;
	private MoveTransition m_levelsMoveTransition;
	private MoveTransition m_goldLevelTransition;
	private List<ScaleTransition> m_levelScaleTransitions;
	private List<AlphaTransition> m_levelAlphaTransitions;

	public LevelCompleteLevelsTransition(LevelCompleteLevels levels)
	{
		UILine mainLine = levels.gameObject.FindChild("Line").GetComponent<UILine>();
		m_goldLine = levels.gameObject.FindChild("GoldLine", true).GetComponent<UILine>();
		m_levelsMoveRoot = levels.gameObject.FindChild("Levels", false).GetComponent<RectTransform>();
		// The gold level is the child named Level5; MoveIn and MoveOut compare against it by
		// reference.
		m_goldLevel = levels.gameObject.FindChild("Level5", true).GetComponent<LevelCompleteLevel>();

		m_mainLine = new MoveTransition(mainLine, 0f, MAIN_LINE_OUT);
		m_goldLineTransition = new MoveTransition(m_goldLine, GOLD_LINE_OUT, 0f);
		m_levelsMoveTransition = new MoveTransition(m_levelsMoveRoot, 0f, LEVELS_OUT);
		m_goldLevelTransition = new MoveTransition(m_goldLevel.GetComponent<RectTransform>(), GOLD_LEVEL_OUT, 0f);
		// The scale list, the alpha list and m_levels all come from the same Levels array, one
		// entry per level in the same order.
		m_levelScaleTransitions = levels.Levels.Select(level => new ScaleTransition(level.GetComponent<RectTransform>(), 0f)).ToList();
		m_levelAlphaTransitions = levels.Levels.Select(level => new AlphaTransition(level.MedalPanel.GetComponent<CanvasGroup>(), -1f)).ToList();
		m_levels = levels.Levels.ToList();
	}

	public void Reset()
	{
		m_mainLine.SetOut();
		m_goldLineTransition.SetOut();
		m_levelsMoveTransition.SetOut();
		m_goldLevelTransition.SetOut();
		// MoveOut sets the gold line's alpha to 0 when its slide finishes, so it is restored here.
		m_goldLine.SetAlpha(1f);
		m_levelScaleTransitions.ForEach(transition => transition.SetIn());
		m_levelAlphaTransitions.ForEach(transition => transition.SetIn());
		// MoveOut deactivates the gold level unless it is the target, so it is reactivated here.
		m_goldLevel.gameObject.SetActive(true);
	}

	public void MoveIn(float duration, float delay, Action onComplete)
	{
		// The steps are staggered within delay + duration. With duration 2 and delay 0, the levels
		// move over 0–1 s and the main line over 1–2 s. The gold line and gold level move over
		// 1.5–2 s.
		m_mainLine.MoveIn(duration * 0.5f, delay + (duration * 0.5f));
		m_levelsMoveTransition.MoveIn(duration * 0.5f, delay);

		// A gold level that was locked when the level started stays out.
		if (!m_goldLevel.LockedAtLevelStart) {
			m_goldLineTransition.MoveIn(duration * 0.25f, delay + (duration * 0.75f));
			m_goldLevelTransition.MoveIn(duration * 0.25f, delay + (duration * 0.75f));
		}

		// onComplete runs on its own timer at delay + duration, when the last of the moves above
		// ends, not from a tween callback.
		Timer.DelayedCall(delay + duration, onComplete);
	}

	public void MoveOut(float duration, LevelCompleteLevel levelToTransitionTo, RectTransform introScreenCircle, float delay)
	{
		m_mainLine.MoveOut(duration * 0.75f, 0f);
		// The gold line slides out in the first quarter and then becomes invisible.
		m_goldLineTransition.MoveOut(duration * 0.25f, 0f, () => m_goldLine.SetAlpha(0f));

		// The target keeps its place: a gold target stays visible, while any other target sends
		// the gold level out and hides it.
		if (levelToTransitionTo != m_goldLevel) {
			m_goldLevelTransition.MoveOut(duration * 0.25f, 0f, () => m_goldLevel.gameObject.SetActive(false));
		}

		// Medal panels fade from 0.25 to 0.75 of the duration.
		m_levelAlphaTransitions.ForEach(transition => transition.MoveOut(duration * 0.5f, duration * 0.25f));

		RectTransform targetRect = levelToTransitionTo.GetComponent<RectTransform>();
		foreach (ScaleTransition transition in m_levelScaleTransitions) {
			// Every level except the target shrinks from 0.25 of the duration to its end, so only
			// the target remains.
			if (transition.TransitioningTransform != targetRect) {
				transition.MoveOut(duration * 0.75f, duration * 0.25f);
			}
		}

		// Each level's cursor animation gets the full duration.
		m_levels.ForEach(level => level.CompleteCursorAnim(duration));
	}

	public void MoveOutToLevelSelect(float duration, Vector2 targetPos, CanvasScaler canvasScaler, Action onComplete)
	{
		m_mainLine.MoveOut(duration * 0.3f, 0f);

		// This is the offset from the root's position, computed with the scaler, to targetPos.
		// Adding it to anchoredPosition moves the root onto targetPos.
		Vector2 triggerDist = targetPos - m_levelsMoveRoot.AbsolutePosition(canvasScaler);

		// The slide waits for the main line's 0.3 share and runs the remaining 0.7, e.g. 0.3 s
		// then 0.7 s for a duration of 1. onComplete fires when the tween ends.
		m_levelsMoveRoot.DOAnchorPos(m_levelsMoveRoot.anchoredPosition + triggerDist, duration * 0.7f)
			.SetDelay(duration * 0.3f)
			.SetEase(Ease.OutQuad)
			.OnComplete(() => onComplete.Invoke());
	}
}
