/*
 * Keeps each level's best time left in PlayerPrefs, stored as hundredths under the level's
 * SerialisationId, with an in-memory cache in front. A level that ends with time left counts as
 * completed: its time is saved if it beats the stored one, and OnLevelHasBeenCompleted is raised,
 * which levels use to refresh their locks. Completion and medal queries all go through
 * RecordTimeForLevel, where a stored 0 or a missing key means not completed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlayerProgress
{
    // Members
    public event Action<LevelData, float> OnLevelHasBeenCompleted;
    public event Action OnProgressReset;

    private Dictionary<string, float> m_levelTimeCache = new Dictionary<string, float>();

    // Methods

    public PlayerProgress()
    {
        Level.OnLevelEnd += this.HandleOnLevelEnd;
    }

    public void Reset()
    {
        // Deletes every PlayerPrefs key, not just level times; the cache is cleared as well so it
        // cannot serve old times.
        PlayerPrefs.DeleteAll();
        m_levelTimeCache.Clear();

        PlayerPrefs.Save();

        OnProgressReset();
    }

    public float RecordTimeForLevel(LevelData levelData)
    {
        return Load(levelData.SerialisationId);
    }

    public bool CurrentMedalForLevel(LevelData levelData, ref LevelData.Medal medal)
    {
        var levelTime = RecordTimeForLevel(levelData);
        medal = levelData.DetermineMedalFromTimeLeft(levelTime);

        // medal is set either way; a level never completed gets whatever
        // DetermineMedalFromTimeLeft returns for 0.
        return levelTime > 0f;
    }

    public bool LevelHasBeenCompleted(LevelData levelData)
    {
        return RecordTimeForLevel(levelData) > 0f;
    }

    public bool LevelRangeHasBeenCompleted(LevelData[] levels, int levelStartIdx, int levelEndIdx)
    {
        return LevelRangeCompletedAndMeetsMedalRequirement(levels, levelStartIdx, levelEndIdx, LevelData.Medal.NoMedal);
    }

    public bool LevelRangeCompletedAndMeetsMedalRequirement(LevelData[] levels, int rangeStartIdx, int levelEndIdx, LevelData.Medal minMedal)
    {
        // Both ends are inclusive, so start 0 and end 2 check three levels; the first failing
        // level returns false.
        for (int idx = rangeStartIdx; idx <= levelEndIdx; ++idx)
        {
            LevelData.Medal medal = LevelData.Medal.NoMedal;
            var hasCompletedLevel = CurrentMedalForLevel(levels[idx], ref medal);
            if(!hasCompletedLevel || medal < minMedal)
            {
                return false;
            }
        }

        return true;
    }

    private void HandleOnLevelEnd(Level level)
    {
        var levelWasCompleted = level.TimeLeft > 0f;
        if (levelWasCompleted)
        {
            SaveIfBest(level.Data.SerialisationId, level.TimeLeft);
            // Raised on every completion, even when the time is not a new best.
            OnLevelHasBeenCompleted(level.Data, level.TimeLeft);
        }
    }

    #region Playerprefs

    private int ConvertTimeToSerialisedTime(float time)
    {
        // Truncates to hundredths: 12.345 becomes 1234, which reads back as 12.34, and anything
        // under 0.01 becomes 0.
        return (int)(time * 100.0f);
    }

    private float ConvertSerialisedTimeToTime(int serialisedTime)
    {
        return serialisedTime / 100.0f;
    }

    private void SaveIfBest(string id, float time)
    {
        var prefTime = PlayerPrefs.GetInt(id, 0);
        var serailisedTime = ConvertTimeToSerialisedTime(time);
        // A higher time left is better; an equal time leaves the stored value alone, and a value
        // truncated to 0 is never stored.
        if (serailisedTime > prefTime)
        {
            PlayerPrefs.SetInt(id, serailisedTime);
            // The cache gets the truncated value, so it matches what a later load from PlayerPrefs
            // would return.
            m_levelTimeCache[id] = ConvertSerialisedTimeToTime(serailisedTime);

            PlayerPrefs.Save();
        }
    }

    private float Load(string id)
    {
        float time = 0f;
        if (m_levelTimeCache.ContainsKey(id))
        {
            time = m_levelTimeCache[id];
        }
        else
        {
            var preSerailisedtime = PlayerPrefs.GetInt(id, 0);
            time = ConvertSerialisedTimeToTime(preSerailisedtime);
            // Missing keys are cached as 0 too, so later lookups skip PlayerPrefs.
            m_levelTimeCache.Add(id, time);
        }

        return time;
    }

    #endregion
}
