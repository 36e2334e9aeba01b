using System;
using I2.Loc;
using UnityEngine;

/// <summary>
/// Data encapsulating player score
/// </summary>
public class LeaderboardPlayerData
{
    /// <summary>
    /// The player sprite
    /// </summary>
    private Sprite m_playerSprite;

    /// <summary>
    /// The player name
    /// </summary>
    private string m_playerName = string.Empty;

    /// <summary>
    /// The total score for this player
    /// </summary>
    private int m_score;

    /// <summary>
    /// The score packs four 8-bit counts: gold in bits 24 to 31, silver 16 to 23, bronze 8 to 15,
    /// passes 0 to 7.
    /// </summary>
    const int GOLD_SHIFTS = 24;
    const int SILVER_SHIFTS = 16;
    const int BRONZE_SHIFTS = 8;
    const int NOMEDAL_SHIFTS = 0;

    /// <summary>
    /// Unsigned integer created from score
    /// </summary>
    private uint m_rankValue;

    /// <summary>
    /// Delegate to call when sprite is loaded
    /// </summary>
    private Action<Sprite> m_onSpriteLoaded;

    /// <summary>
    /// If the data is valid
    /// </summary>
    /// <returns></returns>
    public bool Valid { get { return !string.IsNullOrEmpty(m_playerName); } }

    /// <summary>
    /// The rank value
    /// </summary>
    public uint RankValue { get { return m_rankValue; } }

    /// <summary>
    /// The score
    /// </summary>
    public int Score { get { return m_score; } }

    /// <summary>
    /// The avatar
    /// </summary>
    public Sprite PlayerSprite { get { return m_playerSprite; } }

    /// <summary>
    /// The player name
    /// </summary>
    public string PlayerName { get { return m_playerName; } }

    /// <summary>
    /// Get number of gold medals
    /// </summary>
    public int NumGolds { get { return ExtractNumMedals(m_score, GOLD_SHIFTS); } }

    /// <summary>
    /// Get number of silver medals
    /// </summary>
    public int NumSilvers { get { return ExtractNumMedals(m_score, SILVER_SHIFTS); } }

    /// <summary>
    /// Get number of bronze medals
    /// </summary>
    public int NumBronze { get { return ExtractNumMedals(m_score, BRONZE_SHIFTS); } }

    /// <summary>
    /// Get number of passes without a medal
    /// </summary>
    public int NumPass { get { return ExtractNumMedals(m_score, NOMEDAL_SHIFTS); } }

    /// <summary>
    /// Get the current sprite and if the sprite wasn't loaded, set the callback for when it is loaded
    /// </summary>
    /// <param name="onSpriteLoaded"></param>
    /// <returns></returns>
    public Sprite GetPlayerSprite(Action<Sprite> onSpriteLoaded)
    {
        if (m_playerSprite != null)
        {
            return m_playerSprite;
        }
        else
        {
            // Only one waiting callback is kept; a later call replaces an earlier one.
            m_onSpriteLoaded = onSpriteLoaded;
            return null;
        }
    }

    /// <summary>
    /// Reset the data to look like an invalid object
    /// </summary>
    public void Reset()
    {
        // An empty name is what makes Valid false, so the row is hidden.
        m_playerName = string.Empty;
        m_score = 0;
        m_rankValue = 0;
        m_playerSprite = null;
    }

    /// <summary>
    /// Reset the data with the provided Facebook user identification
    /// </summary>
    /// <param name="facebookUserId"></param>
    public void Reset(string facebookUserId)
    {
        // An unknown user id leaves this data unchanged.
        FB_Score data = SPFacebook.Instance.GetScoreObjectByUserId(facebookUserId);
        if (data != null)
        {
            // Reset
            Reset(facebookUserId == SPFacebook.Instance.UserId ? LocalizationManager.GetTermTranslation("YOU") : data.UserName, data.value);

            // Request the profile image
            data.OnProfileImageLoaded -= HandleProfileImageLoaded;
            data.OnProfileImageLoaded += HandleProfileImageLoaded;
            data.LoadProfileImage(FB_ProfileImageSize.square);
        }
    }

    /// <summary>
    /// Reset the data with the provided medal amounts
    /// </summary>
    /// <param name="numGolds"></param>
    /// <param name="numSilvers"></param>
    /// <param name="numBronze"></param>
    /// <param name="numPass"></param>
    public void Reset(int numGolds, int numSilvers, int numBronze, int numPass)
    {
        // Counts above 255 spill into the next field. Example: 2 gold, 1 silver, 3 bronze, 4
        // passes gives 0x02010304.
        m_score = (numGolds << GOLD_SHIFTS) | (numSilvers << SILVER_SHIFTS) | (numBronze << BRONZE_SHIFTS) | numPass;
        // Local player data is always labelled with the translated "YOU".
        Reset(LocalizationManager.GetTermTranslation("YOU"), m_score);
    }

    /// <summary>
    /// Reset the data with the provided parameters
    /// </summary>
    /// <param name="playerName"></param>
    /// <param name="score"></param>
    private void Reset(string playerName, int score)
    {
        m_playerName = playerName;
        m_score = score;
        // Gold sits in the top bits, so ranking by this unsigned value orders by gold, then
        // silver, bronze and passes.
        m_rankValue = DetermineRankValue(score);
    }

    /// <summary>
    /// The facebook profile image was loaded, set the avatar
    /// </summary>
    /// <param name="obj"></param>
    private void HandleProfileImageLoaded(FB_Score obj)
    {
        Texture2D texture = obj.GetProfileImage(FB_ProfileImageSize.square);
        if (texture != null)
        {
            // Create the sprite object
            m_playerSprite = Sprite.Create(
                texture,
                new Rect(0, 0, texture.width, texture.height),
                new Vector2(0.5f, 0.5f)
            );

            // Notify callback
            if (m_onSpriteLoaded != null)
            {
                m_onSpriteLoaded(m_playerSprite);
                // Cleared so the callback fires once only.
                m_onSpriteLoaded = null;
            }
        }
    }

    /// <summary>
    /// Create an unsigned integer out of the score
    /// </summary>
    /// <param name="score"></param>
    /// <returns></returns>
    private uint DetermineRankValue(int score)
    {
        // Reinterprets the bits without changing them, so a gold count of 128 or more stays large
        // rather than going negative.
        return BitConverter.ToUInt32(BitConverter.GetBytes(score), 0);
    }

    private int ExtractNumMedals(int score, int shifts)
    {
        // The mask keeps 8 bits, so each count reads as 0 to 255.
        return (score >> shifts) & 0XFF;
    }
}
