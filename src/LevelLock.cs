/*
 * Decides whether something is locked, either by asking a LevelAreaData or by requiring a range of
 * levels to be completed with at least a given medal. Locked holds the result of the last Refresh,
 * which each constructor runs once and owners call again when progress changes.
 */
using UnityEngine;

public class LevelLock
{
    // Members

    private LevelAreaData m_area;
    private LevelData[] m_levelList;

    private int m_levelRangeStart = -1;
    private int m_levelRangeEnd = -1;

    private LevelData.Medal m_minMedal;

    private PlayerProgress m_progress;

    private bool m_locked;

    // Properties

    public bool Locked
    {
        get { return m_locked; }
    }

    // Methods

    public LevelLock(LevelAreaData area, PlayerProgress progress)
    {
        m_area = area;

        m_progress = progress;

        Refresh();
    }

    public LevelLock(LevelData[] levelList, int levelRangeStart, int levelRangeEnd, PlayerProgress progress, LevelData.Medal minMedal = LevelData.Medal.NoMedal)
    {
        m_levelList = levelList;
        m_levelRangeStart = levelRangeStart;
        m_levelRangeEnd = levelRangeEnd;

        m_progress = progress;

        m_minMedal = minMedal;

        Refresh();
    }

    public void Refresh()
    {
        if (m_levelList != null)
        {
            // The level-range form wins when both could apply; with the default NoMedal,
            // completing every level in the inclusive range is enough to unlock.
            m_locked = !m_progress.LevelRangeCompletedAndMeetsMedalRequirement(m_levelList, m_levelRangeStart, m_levelRangeEnd, m_minMedal);
        }
        else if (m_area != null)
        {
            m_locked = m_area.IsLocked();
        }
        else
        {
            // With neither a level list nor an area, the lock stays open.
            m_locked = false;
        }
    }
}
