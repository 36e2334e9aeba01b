using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A box representing a level that can be played
/// </summary>
public class LevelCompleteLevel : MonoBehaviour
{
    /// <summary>
    /// Panel for displaying medal status
    /// </summary>
    [SerializeField]
    private MedalPanel m_medalPanel;

    /// <summary>
    /// Lock icon to display user level is locked
    /// </summary>
    [SerializeField]
    private Image m_lockImage;

    /// <summary>
    /// Cursor simulation to help display level has more attempts remaining
    /// </summary>
    [SerializeField]
    private Animator m_cursor;

    /// <summary>
    /// The level data
    /// </summary>
    private LevelData m_levelData;

    /// <summary>
    /// Action to call when completed
    /// </summary>
    private Action<LevelData> m_loadLevel;

    /// <summary>
    /// The level was locked at the start of the level screen
    /// </summary>
    private bool m_lockedAtLevelStart;

    /// <summary>
    /// The level data
    /// </summary>
    public LevelData LevelData { get { return m_levelData; } }

    /// <summary>
    /// The medal panel
    /// </summary>
    public MedalPanel MedalPanel { get { return m_medalPanel; } }

    /// <summary>
    /// The level was locked at the start of the level screen - easier to determine how to best display
    /// </summary>
    public bool LockedAtLevelStart { get { return m_lockedAtLevelStart; } }

    /// <summary>
    /// Reset state
    /// </summary>
    /// <param name="levelData"></param>
    /// <param name="loadLevel"></param>
    internal void Reset (LevelData levelData, Action<LevelData> loadLevel)
    {
        // Reset state
        m_levelData = levelData;
        m_loadLevel = loadLevel;
        // Captured once so later displays can tell a level unlocked during this screen apart from
        // one already open.
        m_lockedAtLevelStart = levelData.IsLocked();

        // Refresh display
        Refresh();
    }

    /// <summary>
    /// Refresh display
    /// </summary>
    public void Refresh()
    {
        // Get medal data
        LevelData.Medal medal = global::LevelData.Medal.NoMedal;
        // medal is only meaningful when this returns true.
        bool medalApplies = GameController.Instance.GameData.PlayerProgress.CurrentMedalForLevel(m_levelData, ref medal);

        // Reset the medal panels
        m_medalPanel.Reset(medalApplies, medal);

        // If locked, show lock
        m_lockImage.gameObject.SetActive(m_levelData.IsLocked());

        // If no medal applies and the level is unlocked, show cursor simulation
        m_cursor.gameObject.SetActive(!medalApplies && !m_levelData.IsLocked());
        // Restores normal speed, undoing any change from CompleteCursorAnim.
        m_cursor.speed = 1;
    }

    /// <summary>
    /// Tapped - prepare level if it's unlocked
    /// </summary>
    public void GotoLevel()
    {
        if(!m_levelData.IsLocked())
        {
            m_loadLevel(m_levelData);
        }
    }

    /// <summary>
    /// Prepare to complete the cursor animation in <paramref name="timeToStop"/> seconds
    /// </summary>
    /// <param name="timeToStop"></param>
    public void CompleteCursorAnim(float timeToStop)
    {
        // If we're displaying this
        if (m_cursor.gameObject.activeSelf)
        {
            // Get current clip info
            AnimatorStateInfo currentClip = m_cursor.GetCurrentAnimatorStateInfo(0);

            // Get time left to finish hiding
            float timeLeft = currentClip.length * (1 - (currentClip.normalizedTime % 1));

            // Determine the speed multiplier to meet the time
            m_cursor.speed = timeLeft / timeToStop;
        }
    }
}
