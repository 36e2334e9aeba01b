/*
 * Drives progress and unlocking through a GameData component on a new GameObject, without booting
 * the program. The constructor subscribes to its level and area unlock events and records each
 * unlocked name in order, so tests compare the exact unlock sequence. Harness.EndLevel raises the
 * level-end event with a time left; the best time is saved in PlayerPrefs, keyed by area and level
 * as two-digit numbers, in hundredths, and medals and locks are worked out from the saved times.
 * Harness.Fresh in the constructor starts every test with no saved times.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Progress and unlocking through GameData as the program creates it.
/// </summary>
public class ProgressTests
{
	private readonly GameData m_gameData;
	/// <summary>
	/// Names in the order the unlock events fired, levels and areas in one list.
	/// </summary>
	private readonly List<string> m_unlocked = new List<string>();

	public ProgressTests()
	{
		Harness.Fresh();
		m_gameData = new GameObject("GameController").AddComponent<GameData>();
		m_gameData.OnLevelUnlocked += level => m_unlocked.Add(level.Name);
		m_gameData.OnAreaUnlocked += area => m_unlocked.Add(area.Name);
	}

	private LevelData Level(int area, int level)
	{
		return m_gameData.Areas[area].Levels[level];
	}

	[Fact]
	public void AreasLoadInNameOrderAndAreNamed()
	{
		Assert.Equal(10, m_gameData.Areas.Count);
		Assert.Equal("Area One", m_gameData.Areas[0].Name);
		Assert.Equal("Area Ten", m_gameData.Areas[9].Name);
		// Levels are the loaded Resources assets themselves, so the second area's first level is
		// the same object Resources.Load returns.
		Assert.Same(Resources.Load<LevelData>("Gameplay/LevelData/Area2/Level7Data"), Level(1, 0));
		Assert.Equal("Level 1", Level(0, 0).Name);
		Assert.Equal("LEVEL 5", Level(0, 4).Name);
		Assert.Equal("Gold Run 1", Level(0, 5).Name);
		Assert.Equal("Level 6", Level(1, 0).Name);
	}

	[Fact]
	public void EndingWithTimeLeftKeepsTheBestTimeAndItsMedal()
	{
		Harness.EndLevel(Level(0, 0), 25.678f);
		// 25.678 seconds are stored as 2567 hundredths, the fraction cut off, and that time earns
		// silver.
		Assert.Equal(2567, PlayerPrefs.GetInt("00_00"));
		LevelData.Medal medal = LevelData.Medal.NoMedal;
		Assert.True(m_gameData.PlayerProgress.CurrentMedalForLevel(Level(0, 0), ref medal));
		Assert.Equal(LevelData.Medal.Silver, medal);

		// A worse time keeps the best; no time left records nothing.
		Harness.EndLevel(Level(0, 0), 12f);
		// A worse time leaves 2567 saved, and ending with 0 seconds left completes nothing, so
		// level 1's completion is the only unlock.
		Harness.EndLevel(Level(0, 1), 0f);
		Assert.Equal(2567, PlayerPrefs.GetInt("00_00"));
		Assert.False(m_gameData.PlayerProgress.LevelHasBeenCompleted(Level(0, 1)));
		Assert.Equal(new[] { "Level 2" }, m_unlocked);
	}

	[Fact]
	public void FirstAreaUnlocksInOrderThenTheBoss()
	{
		Assert.False(Level(0, 0).IsLocked());
		Assert.True(Level(0, 1).IsLocked());
		Assert.True(Level(0, 4).IsLocked());

		for (int i = 0; i < 4; i++)
		{
			// 15 seconds completes each of the first four levels, unlocking the next in turn, but
			// earns no gold.
			Harness.EndLevel(Level(0, i), 15f);
		}

		Assert.Equal(new[] { "Level 2", "Level 3", "Level 4", "LEVEL 5" }, m_unlocked);
		Assert.True(Level(0, 5).IsLocked());
	}

	[Fact]
	public void GoldRunNeedsGoldOnTheFirstFiveLevels()
	{
		for (int i = 0; i < 5; i++)
		{
			// Gold times on the first four levels but only 15 seconds on the fifth leave Gold Run
			// locked; replaying the fifth with 45 seconds unlocks it.
			Harness.EndLevel(Level(0, i), i == 4 ? 15f : 45f);
		}
		Assert.True(Level(0, 5).IsLocked());

		Harness.EndLevel(Level(0, 4), 45f);
		Assert.False(Level(0, 5).IsLocked());
		Assert.Contains("Gold Run 1", m_unlocked);
	}

	[Fact]
	public void NextAreaUnlocksAfterThePreviousAreasFirstFiveLevelsAndResetRelocks()
	{
		Assert.True(m_gameData.Areas[1].IsLocked());
		Assert.True(Level(1, 0).IsLocked());

		for (int i = 0; i < 5; i++)
		{
			Harness.EndLevel(Level(0, i), 15f);
		}

		// Completing the first five levels of an area unlocks the next area, which becomes the
		// most recently unlocked.
		Assert.False(m_gameData.Areas[1].IsLocked());
		Assert.Contains("Area Two", m_unlocked);
		Assert.Same(m_gameData.Areas[1], m_gameData.MostRecentlyUnlockedArea());

		// Nothing listens to the levels' reset here, as before level select is first shown.
		m_gameData.PlayerProgress.Reset();
		// Reset clears the saved times, so the second area and level 2 lock again.
		Assert.True(m_gameData.Areas[1].IsLocked());
		Assert.True(Level(0, 1).IsLocked());
	}
}
