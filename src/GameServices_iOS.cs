/*
 * Connects the game to Apple Game Center through Unity's Social API, reporting scores and
 * achievement progress and opening the leaderboard and achievement screens. Score, achievement and
 * reset calls do nothing unless the local user is authenticated. A request to show a leaderboard
 * or the achievements screen while signed out is remembered in m_leaderboardToShow or
 * m_pendingAchievementsShow and starts authentication. HandleAuthenticationComplete then submits
 * the stored data and shows whatever was pending. Initialise should run first so that the data
 * arrays and callbacks are set; if it has not, the null checks just skip them.
 */
using System;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.UI;

/// <summary>
/// Handles Interaction with apple game center system.
/// </summary>
public class GameServices_iOS : IGameServices 
{
    static Action<bool> atf;

    private LeaderboardBase[]   m_leaderboardData;
    private Achievement[]       m_achievementData;
    private Action              m_onSignInSuceeded;
    private Action              m_onSignInFailed;
    private bool                m_pendingAchievementsShow;
    /// <summary>
    /// The ID of a leaderboard waiting to be shown; empty means nothing is pending, and
    /// _ShowLeaderboard ignores an empty value.
    /// </summary>
    private string              m_leaderboardToShow = string.Empty;
    /// <summary>
    /// Sentinel ID that makes _ShowLeaderboard open the full leaderboard list instead of a single
    /// board.
    /// </summary>
    private static string ALL_LEADERBOARDS = "all";

    public bool SignedIn
    {
        get { return Social.localUser.authenticated; }
    }

    public void Initialise( LeaderboardBase[] leaderBoardData, Achievement[] achievementData, Action onSignedIn, Action onSignInFailed, Action onSignedOut)
    {
        m_leaderboardData      = leaderBoardData;
        m_achievementData      = achievementData;
        m_onSignInSuceeded     = onSignedIn;
        m_onSignInFailed       = onSignInFailed;
        
        // Lets Game Center show its own banner when an achievement reaches completion.
        GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
    }

    public void ShowLeaderboard( string leaderboadID)
    {
        _Show(leaderboadID);
    }

    public void ShowAllLeaderboards()
    {
        _Show(ALL_LEADERBOARDS);
    }

    public void ShowAchievements()
    {
        if ( Social.localUser.authenticated )
        {
            Social.ShowAchievementsUI();
        }
        else
        {
            m_pendingAchievementsShow = true;
            // The pending flag is set before authenticating so that SubmitAchievements can open
            // the screen once sign-in succeeds.
            Social.localUser.Authenticate(HandleAuthenticationComplete);  
        }
    }

    public void SubmitScore(int score, string leaderboardId )
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportScore(score, leaderboardId, (bool success) =>
            {
                HandleScoreSubmited(success);                
            });
        }
    }
    
    public void SubmitScore(long score, string leaderboardId)
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportScore(score, leaderboardId, (bool success) =>
            {
                HandleScoreSubmited(success);
            });
        }
    }

    public void SubmitScore(float score, string leaderboardId)
    {
        if (Social.localUser.authenticated)
        {
            // The cast truncates toward zero, so a score of 12.9 is reported as 12.
            Social.ReportScore((long)score, leaderboardId, (bool success) =>
            {
                HandleScoreSubmited(success);
            });
        }
    }

    public void SubmitAchievement(string id, long value, long target)
    {
        // A zero or negative value reports nothing, so progress is never sent as 0 percent.
        if ( Social.localUser.authenticated && value > 0)
        {
            // Converts to a percentage capped at 100: value 3 of target 4 gives 75, and value 10
            // of target 5 gives 200, clamped to 100. A target of 0 divides in float to infinity,
            // which also clamps to 100.
            double val = UnityEngine.Mathf.Min((((float)value/target) * 100), 100);
            Social.ReportProgress( id, val, delegate ( bool success ) 
            {
                HandleAchievementSubmited(success);
            });
        }
    }

    public void ResetAchievements()
    {
        if (Social.localUser.authenticated)
        {
            // The completion result is ignored.
            GameCenterPlatform.ResetAllAchievements(delegate (bool dummy) { });
        }
    }

    public void SignIn()
    {
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate(HandleAuthenticationComplete);
        }
    }

    public void SignOut()
    {
    }

    #region Private Methods

    private void _Show( string leaderboard)
    {
        // The ID is stored before the auth check so that HandleAuthenticationComplete can show it
        // after a sign-in started here.
        m_leaderboardToShow = leaderboard;
        if (Social.localUser.authenticated)
        {
            _ShowLeaderboard( m_leaderboardToShow );
        }
        else
        {
            Social.localUser.Authenticate(HandleAuthenticationComplete);
        }
    }

    private void _ShowLeaderboard(string leaderboard)
    {
        if (leaderboard == ALL_LEADERBOARDS)
        {
            Social.ShowLeaderboardUI();
        }
        else if (!string.IsNullOrEmpty(leaderboard))
        {
            GameCenterPlatform.ShowLeaderboardUI(leaderboard, TimeScope.AllTime);
        }
        // Clearing the pending ID stops a later sign-in or score callback from reopening the same
        // leaderboard.
        Reset();
    }

    private void Reset()
    {
        m_leaderboardToShow = string.Empty;
    }

    private void SubmitScores()
    {
        if ( m_leaderboardData != null )
        {
            foreach ( LeaderboardBase b in m_leaderboardData )
            {
                // Each leaderboard submits its own stored score.
                b.SubmitScore();
            }
        }
    }

    private void SubmitAchievements()
    {
        if (m_achievementData != null)
        {
            foreach (Achievement a in m_achievementData)
            {
                a.Submit();
            }
        }
        if (m_pendingAchievementsShow)
        {
            // The flag is cleared before the screen opens, so later sign-ins do not show it again.
            m_pendingAchievementsShow = false;
            Social.ShowAchievementsUI();
        }
    }

    /// <summary>
    /// On success, stored scores and achievements are sent and a pending leaderboard is shown
    /// before the sign-in callback runs. On failure, the pending leaderboard is dropped.
    /// </summary>
    private void HandleAuthenticationComplete(bool success)
    {
        if ( success )
        {
            SubmitScores();
            SubmitAchievements();
            _ShowLeaderboard( m_leaderboardToShow );

            if (m_onSignInSuceeded != null)
            {
                m_onSignInSuceeded();
            }
        }
        else
        {
            Reset();
            if ( m_onSignInFailed != null )
            {
                m_onSignInFailed();
            }
        }        
    }
    
    private void HandleScoreSubmited(bool success)
    {
        if ( success )
        {
            // Reruns the show path with any pending ID. After a Reset the ID is empty, so no
            // screen opens.
            ShowLeaderboard( m_leaderboardToShow );
        }
    }

    private void HandleAchievementSubmited(bool success)
    {
    }

    #endregion
}
