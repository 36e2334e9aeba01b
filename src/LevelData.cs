/*
 * Describes one level: its scene data, its place in an area, a save key and a localised display
 * name, plus whether it is locked and which medal a result earns. The first Init overload ties it
 * to a LevelLock and to PlayerProgress. After that, completing any level or resetting progress
 * makes it re-check its lock and raise OnLevelUnlocked or OnReset, and a language change rebuilds
 * its name. Lock and medal queries need the lock and scene data set by the two Init overloads.
 */
using FullInspector;
using UnityEngine;

public class LevelData : BaseScriptableObject
{
    // Definitions

    public enum Medal : int
    {
        NoMedal = 0,
        Bronze,
        Silver,
        Gold,
        
        /// <summary>
        /// Values rise with medal quality, so medals compare with &lt; and &gt;; NumMedalTypes is
        /// the count of the values before it, 4.
        /// </summary>
        NumMedalTypes
    }

    public event System.Action<LevelData> OnLevelUnlocked;
    public event System.Action OnReset;

    /// <summary>
    /// Static, so it fires whenever any level rebuilds its name.
    /// </summary>
    public static event System.Action OnLevelNameRefreshed;

    // Members

    [SerializeField]
    private SceneData m_sceneData = null;

    private LevelLock m_lock = null;
    private LevelAreaData m_area = null;

    private int m_levelInAreaIdx;
    private int m_areaIndex;
    private string m_serialisationId = string.Empty;
    private string m_name = string.Empty;

    // Properties

    public string Name
    {
        get { return m_name; }
    }

    public SceneData SceneData
    {
        get { return m_sceneData; }
    }

    public string SerialisationId
    {
        get { return m_serialisationId; }
    }

    public LevelAreaData Area
    {
        get { return m_area; }
    }

    public int LevelInAreaIndex
    {
        get { return m_levelInAreaIdx; }
    }

    // Methods

    public void Init(LevelLock levelLock, LevelAreaData area, int areaIndex, int levelIdx, PlayerProgress progress)
    {
        m_lock = levelLock;
        m_area = area;
        m_levelInAreaIdx = levelIdx;

        m_areaIndex = areaIndex; 
        // Two-digit zero padding: area 3, level 7 gives "03_07", which PlayerProgress uses as the
        // PlayerPrefs key for this level's best time.
        m_serialisationId = areaIndex.ToString("D2") + "_" + levelIdx.ToString("D2");
        progress.OnLevelHasBeenCompleted += this.HandleLevelCompleted;
        progress.OnProgressReset += this.Reset;
        RefreshLevelName();

        SROptions.OnLanguageChanged += RefreshLevelName;
    }

    public void Init(SceneData sceneData)
    {
        m_sceneData = sceneData;
    }

    private void RefreshLevelName()
    {
        m_name = DetermineLevelName(m_areaIndex, m_levelInAreaIdx);

        if (OnLevelNameRefreshed != null)
        {
            OnLevelNameRefreshed();
        }
    }

    private string DetermineLevelName(int areaIdx, int levelInAreaIdx)
    {
        if (levelInAreaIdx == LevelAreaData.GOLD_RUN_LEVEL_INDEX)
        {
            // Gold run levels are numbered by area, so area index 0 shows the translated GOLD_RUN
            // term followed by 1.
            return I2.Loc.LocalizationManager.GetTermTranslation("GOLD_RUN") + " " + (areaIdx + 1).ToString();
        }
        else
        {
            string levelText = I2.Loc.LocalizationManager.GetTermTranslation("LEVEL");
            if (levelInAreaIdx == LevelAreaData.BOSS_LEVEL_INDEX) // Boss level
            {
                // Boss levels show the same word in capitals.
                levelText = levelText.ToUpper();
            }

            // Numbering runs across areas: with N non-gold levels per area, area index 1 and level
            // index 2 give N + 3.
            return levelText + " " + ((areaIdx * LevelAreaData.NUM_NON_GOLD_LEVELS_PER_AREA) + levelInAreaIdx + 1).ToString();
        }
    }

    private void Reset()
    {
        m_lock.Refresh();

        if (OnReset != null)
        {
            OnReset();
        }
    }

    public bool IsBossLevel()
    {
        return m_levelInAreaIdx == LevelAreaData.BOSS_LEVEL_INDEX;
    }

    public bool IsGoldBossLevel()
    {
        return m_levelInAreaIdx == LevelAreaData.GOLD_RUN_LEVEL_INDEX;
    }

    private void HandleLevelCompleted(LevelData level, float timeLeft)
    {
        // Every completed level triggers this, whichever level it was; the event fires only when
        // this level goes from locked to unlocked, not when it was already open.
        bool wasLocked = m_lock.Locked;

        m_lock.Refresh();

        if (wasLocked && !m_lock.Locked)
        {
            if (OnLevelUnlocked != null)
            {
                OnLevelUnlocked(this);
            }
        }
    }

    public bool IsLocked()
    {
        return m_lock.Locked;
    }

    public Medal DetermineMedalFromTimeLeft(float timeLeft)
    {
        var medal = Medal.NoMedal;

        // Checked from best to worst, so a time left at or above the gold limit earns gold, and
        // one below the bronze limit earns no medal.
        if (timeLeft >= m_sceneData.GoldTimeLimit)
        {
            medal = Medal.Gold;
        }
        else if (timeLeft >= m_sceneData.SilverTimeLimit)
        {
            medal = Medal.Silver;
        }
        else if (timeLeft >= m_sceneData.BronzeTimeLimit)
        {
            medal = Medal.Bronze;
        }

        return medal;
    }
}
