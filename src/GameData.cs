/*
 * Builds the game's ordered list of level areas and answers progression queries over it. Awake
 * creates the shared PlayerProgress and TutorialData, loads area resources sorted by name, and
 * initialises each area with its predecessor, position and that progress object. It also
 * subscribes to each area's unlock events and re-raises them through GameData's own events. The
 * query methods all walk m_areas in load order, so they see an empty list until Awake has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TypeSafe;
using UnityEngine;


/// <summary>
/// Holds global game data, including the areas, etc.
/// </summary>
public class GameData : MonoBehaviour
{
    /// <summary>
    /// Awake reads exactly this many entries from the sorted resources whatever their count, so at
    /// least this many area resources must exist; any areas that sort after them are not loaded.
    /// </summary>
    private const int NUM_ORIGINAL_AREAS = 10;

    // Private member data
    private PlayerProgress m_playerProgress;
    private List<LevelAreaData> m_areas = new List<LevelAreaData>();
    private TutorialData m_tutorialData;

    // Public events
    public event Action<LevelAreaData> OnAreaUnlocked;
    public event Action<LevelData> OnLevelUnlocked;

    // Public properties
    public List<LevelAreaData> Areas { get { return m_areas; } }
    public PlayerProgress PlayerProgress { get { return m_playerProgress; } }
    public TutorialData TutorialData { get { return m_tutorialData; } }

    protected void Awake()
    {
        m_playerProgress = new PlayerProgress();
        m_tutorialData = new TutorialData();

        // Load all available areas.
        List<Resource<LevelAreaData>> contents = SRResources.Gameplay.GetContents<LevelAreaData>(); ;

        // Sort by name.
        List<Resource<LevelAreaData>> sortedContents = contents.OrderBy(data => data.Name).ToList();

        // Load each area data.
        LevelAreaData previousArea = null;
        int countAreasToLoad = sortedContents.Count;

        // For now we limiting how much original areas are loaded - The last created area is the edit mode area which is meant to be loaded by the editor.
        countAreasToLoad = NUM_ORIGINAL_AREAS;

        for (int i = 0; i < countAreasToLoad; i++ )
        { 
            LevelAreaData area = sortedContents[i].Load();
            // The first area gets null as its predecessor, and each later one gets the area loaded
            // just before it, so unlock order follows name order.
            area.Init(previousArea, i, m_playerProgress);

            // Area events are forwarded here so listeners subscribe once on GameData rather than
            // on every area.
            area.OnAreaUnlocked += HandleAreaUnlocked;
            area.OnLevelUnlocked += HandleLevelUnlocked;

            m_areas.Add(area);
            previousArea = area;
        }
    }

    public LevelData NextLevel(LevelData level)
    {
        LevelData nextLevel = null;

        // A null level, or one found in no area, falls through and returns null.
        if (level != null)
        {
            for (int areaIndex = 0; areaIndex < m_areas.Count; areaIndex++)
            {
                LevelData[] levels = m_areas[areaIndex].Levels;
                for (int levelIndex = 0; levelIndex < levels.Length; levelIndex++)
                {
                    if (level == levels[levelIndex])
                    {
                        // This means a later level exists in the same area; with 3 levels, indices
                        // 0 and 1 step to the next level and index 2 moves on to the next area.
                        if (levelIndex <= levels.Length - 2)
                        {
                            nextLevel = levels[levelIndex + 1];
                        }
                        else
                        {
                            // From an area's last level, the result is the next area's first
                            // level; from the final area's last level it stays null.
                            if (areaIndex <= m_areas.Count - 2)
                            {
                                nextLevel = m_areas[areaIndex + 1].Levels[0];
                            }
                        }

                        // The search stops at the first match, so a level listed twice resolves by
                        // its earliest position.
                        return nextLevel;
                    }
                }
            }
        }

        return nextLevel;
    }

    public LevelAreaData NextArea(LevelAreaData area)
    {
        LevelAreaData nextArea = null;

        if (area != null)
        {
            for (int areaIndex = 0; areaIndex < m_areas.Count; ++areaIndex)
            {
                if (area == m_areas[areaIndex])
                {
                    if(areaIndex < m_areas.Count - 1) // ie. if not the last area
                    {
                        nextArea = m_areas[areaIndex + 1];
                    }

                    // A match in the last area leaves nextArea null, as does an area that is not
                    // in the list.
                    break;
                }
            }
        }

        return nextArea;
    }

    public LevelAreaData MostRecentlyUnlockedArea()
    {
        for(int i=0; i < m_areas.Count; ++i)
        {
            // The area just before the first locked one is returned, which expects the first area
            // to be unlocked; when none is locked, the last area is returned.
            if(m_areas[i].IsLocked())
            {
                return m_areas[i - 1]; /// Return the most recent unlocked area bebore this locked one.
            }
        }

        return m_areas[m_areas.Count - 1];
    }

    public int AreaIndex(LevelAreaData areaData)
    {
        // The result counts the areas before the match, so an area not in the list yields
        // m_areas.Count, for example 10 with ten areas.
        int index = 0;

        foreach (var m_area in m_areas)
        {
            if (m_area == areaData)
            {
                break;
            }

            index++;
        }

        return index;
    }

    public LevelData LevelDataForScene(SceneData sceneData)
    {
        foreach (LevelAreaData area in m_areas)
        {
            foreach (LevelData level in area.Levels)
            {
                // The first level in area order whose SceneData matches is returned, and null if
                // none does.
                if (level.SceneData == sceneData)
                {
                    return level;
                }
            }
        }

        return null;
    }

    public void CountPlayerMedals(ref int gold, ref int silver, ref int bronze, ref int noMedal)
    {
        // The caller's counters are overwritten, not added to, and a level is counted only when
        // CurrentMedalForLevel returns true.
        gold = silver = bronze = noMedal = 0;

        foreach (LevelAreaData area in m_areas)
        {
            foreach (LevelData level in area.Levels)
            {
                LevelData.Medal medal = LevelData.Medal.NoMedal;

                if (m_playerProgress.CurrentMedalForLevel(level, ref medal))
                {
                    switch (medal)
                    {
                        case LevelData.Medal.Gold:
                            ++gold;
                            break;
                        case LevelData.Medal.Silver:
                            ++silver;
                            break;
                        case LevelData.Medal.Bronze:
                            ++bronze;
                            break;
                        case LevelData.Medal.NoMedal:
                            ++noMedal;
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// GameData's events are invoked without a null check, so a listener must be attached before
    /// any area or level unlocks.
    /// </summary>
    void HandleAreaUnlocked(LevelAreaData area)
    {
        OnAreaUnlocked(area);
    }

    void HandleLevelUnlocked(LevelData level)
    {
        OnLevelUnlocked(level);
    }
}
