using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A single row in a leaderboard
/// </summary>
public class LeaderboardEntry : MonoBehaviour
{
    /// <summary>
    /// User avatar
    /// </summary>
    [SerializeField]
    private Image m_playerImage;

    /// <summary>
    /// The name label
    /// </summary>
    [SerializeField]
    private Text m_playerNameLabel;

    /// <summary>
    /// Gold medals text
    /// </summary>
    [SerializeField]
    private Text m_goldMedalsText;

    /// <summary>
    /// Silver medals text
    /// </summary>
    [SerializeField]
    private Text m_silverMedalsText;

    /// <summary>
    /// Bronze medals text
    /// </summary>
    [SerializeField]
    private Text m_bronzeMedalsText;

    /// <summary>
    /// No medals text
    /// </summary>
    [SerializeField]
    private Text m_noMedalsText;

    /// <summary>
    /// Background object for distinguishing alternate rows
    /// </summary>
    [SerializeField]
    private GameObject m_background;

    /// <summary>
    /// Set the data for displaying to user
    /// </summary>
    /// <param name="data">The player data</param>
    /// <param name="backgroundActive">The background state</param>
    public void Reset(LeaderboardPlayerData data, bool backgroundActive)
    {
        // May be null until the avatar loads; SetPlayerSprite then fills it in later.
        m_playerImage.overrideSprite = data.GetPlayerSprite(SetPlayerSprite);

        m_playerNameLabel.text = data.PlayerName;
        m_goldMedalsText.text = data.NumGolds.ToString();
        m_silverMedalsText.text = data.NumSilvers.ToString();
        m_bronzeMedalsText.text = data.NumBronze.ToString();
        // The no-medals field shows the count of passes without a medal.
        m_noMedalsText.text = data.NumPass.ToString();

        m_background.SetActive(backgroundActive);
    }

    /// <summary>
    /// Set the player sprite
    /// </summary>
    /// <param name="sprite"></param>
    private void SetPlayerSprite(Sprite sprite)
    {
        m_playerImage.overrideSprite = sprite;
    }
}
