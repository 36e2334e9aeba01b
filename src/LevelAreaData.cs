/*
 * Holds one area's levels and works out whether the area is locked from the player's progress in
 * the previous area. Init must run before use: it stores the previous area and progress, computes
 * the lock and localized name, subscribes to language changes, level completion and progress
 * reset, then gives each level its own lock rule. A level completion rechecks the lock and raises
 * OnAreaUnlocked when it flips to open; level unlock events are passed on through OnLevelUnlocked.
 */
using System;
using I2.Loc;
using FullInspector;
using UnityEngine;

/// <summary>
/// LevelArea data is initialized at startup.It is less
/// optimal than the editor driven solution where you set
/// all the values of the fields you want to be initialized
/// (meaning there would be less initialization code) but since
/// we kinda need unlock/lock at initialization, it is more
/// flexible then to do it this way.
/// </summary>
public class LevelAreaData : BaseScriptableObject
{

    /// <summary>
    /// Slot indices in m_levels of the boss and gold-run levels, which get their own lock rules in
    /// InitLevels.
    /// </summary>
    public const int BOSS_LEVEL_INDEX = 4;
    public const int GOLD_RUN_LEVEL_INDEX = 5;

    private LevelAreaData m_previousLevelAreaData;
    private PlayerProgress m_progress;

    private int m_areaIdx;

    [SerializeField]
    private LevelData[] m_levels = new LevelData[NUM_LEVELS_PER_AREA];
    private string m_name = string.Empty;
    private bool m_locked;

    static string[] AREA_NAMES_KEYS = new[]
    {
        "TEXT_ONE", "TEXT_TWO", "TEXT_THREE", "TEXT_FOUR", "TEXT_FIVE", "TEXT_SIX", "TEXT_SEVEN", "TEXT_EIGHT", "TEXT_NINE", "TEXT_TEN" 
    };


    public const int NUM_LEVELS_PER_AREA = 6;
    public const int NUM_UNLOCKED_LEVELS_PER_AREA = 4;
    public const int NUM_NON_GOLD_LEVELS_PER_AREA = 5;

    public event Action<LevelAreaData> OnAreaUnlocked;
    public event Action<LevelData> OnLevelUnlocked;
    public static event Action OnAreaNameRefreshed;

    public string Name
    {
        get { return m_name; }
    }

    public LevelData[] Levels{
        get{ return m_levels; }
    }

    public bool IsLocked()
    {
        return m_locked;
    }

    public void Init(LevelAreaData previousLevelAreaData, int areaIndex, PlayerProgress progress)
    {
        m_previousLevelAreaData = previousLevelAreaData;
        m_progress = progress;

        m_areaIdx = areaIndex;

        RefreshLock( progress );
        RefreshAreaName();

        SROptions.OnLanguageChanged += RefreshAreaName;

        progress.OnLevelHasBeenCompleted += HandleLevelCompleted;
        progress.OnProgressReset += () => RefreshLock( progress );

        InitLevels( areaIndex, progress );
    }

    private void RefreshAreaName()
    {
        m_name = "UNKNOWN";
        // Areas past the end of the key table keep the name UNKNOWN, e.g. index 10 with ten keys.
        if( m_areaIdx < AREA_NAMES_KEYS.Length )
        {
            m_name = LocalizationManager.GetTermTranslation( "AREA" ) + " " + LocalizationManager.GetTermTranslation( AREA_NAMES_KEYS[m_areaIdx] );
        }

        if( OnAreaNameRefreshed != null )
        {
            OnAreaNameRefreshed();
        }
    }

    private void HandleLevelCompleted( LevelData level, float timeLeft )
    {
        bool previousLock = m_locked;

		RefreshLock( m_progress );

	    // Only a change from locked to unlocked raises the event, so completions in an already
	    // open area do not.
	    if( previousLock && ! m_locked )
	    {
		    OnAreaUnlocked( this );
	    }
    }

    private void InitLevels( int areaIndex, PlayerProgress progress )
    {
        for( int i = 0; i < m_levels.Length; ++i )
        {
            var levelData = m_levels[i];

            // The boss slot builds its lock from levels 0 and 3 with NoMedal and the gold-run slot
            // from 0 and 4 with Gold; LevelLock decides what those arguments require.
            switch( i )
            {
                case BOSS_LEVEL_INDEX:
	                levelData.Init(new LevelLock(m_levels, 0, 3, progress, LevelData.Medal.NoMedal), this, areaIndex, i, progress);
					break;

                case GOLD_RUN_LEVEL_INDEX:
                    levelData.Init(new LevelLock(m_levels, 0, 4, progress, LevelData.Medal.Gold), this, areaIndex, i, progress);
                    break;

                default:

                    bool isFirstArea = areaIndex == 0;
                    // In the first area each later slot locks on the range ending at the slot
                    // before it, e.g. slot 2 uses 0 to 1. Slot 0 of area 0 and every ordinary slot
                    // in later areas use the area-wide lock.
                    bool requiresLevelToBeCompleted = isFirstArea && i > 0;

                    if( requiresLevelToBeCompleted )
                    {
                        levelData.Init( new LevelLock( m_levels, 0, i - 1, progress, LevelData.Medal.NoMedal ), this, areaIndex, i, progress );
                    }
                    else
                    {
                        levelData.Init( new LevelLock( this, progress ), this, areaIndex, i, progress );
                    }
                    break;
            }

            levelData.OnLevelUnlocked += delegate( LevelData data )
            {
                OnLevelUnlocked(data);
            };
        }
    }

    private void RefreshLock( PlayerProgress progress )
	{
		// The first area, with no previous area, is always open; any other area opens when
		// progress reports the previous area's range from 0 with NUM_UNLOCKED_LEVELS_PER_AREA (4)
		// as completed.
		if( m_previousLevelAreaData == null )
		{
			m_locked = false;
		}
		else if( !progress.LevelRangeHasBeenCompleted( m_previousLevelAreaData.Levels, 0, NUM_UNLOCKED_LEVELS_PER_AREA ) )
        {
	        m_locked = true;
        }
        else
        {
	        m_locked = false;
		}
	}
}
