/*
 * Holds the level-complete row of level entries, binds each to an area's level by index, finds one
 * by its LevelData reference, and refreshes them all.
 */
using UnityEngine;
using System;
using DarkTonic.MasterAudio;

public class LevelCompleteLevels : MonoBehaviour
{
	[SerializeField]
	private LevelCompleteLevel[] m_levels;

	public LevelCompleteLevel[] Levels
	{
		get { return m_levels; }
	}

	public void Reset(LevelAreaData areaData, Action<LevelData> loadLevel)
	{
		// A null area leaves every entry as it was; otherwise the area must hold at least
		// m_levels.Length levels.
		if (areaData != null) {
			for (int i = 0; i < m_levels.Length; i++) {
				m_levels[i].Reset(areaData.Levels[i], loadLevel);
			}
		}
	}

	public LevelCompleteLevel LevelCompleteLevel(LevelData levelData)
	{
		foreach (LevelCompleteLevel lvl in m_levels) {
			if (lvl.LevelData == levelData) {
				return lvl;
			}
		}

		return null;
	}

	public void Refresh()
	{
		foreach (LevelCompleteLevel lvl in m_levels) {
			lvl.Refresh();
		}
	}
}
