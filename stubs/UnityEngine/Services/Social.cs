// Stand-in for UnityEngine.Social and Game Center: a local player that signs in at once; scores and achievements are kept in memory;
// each sign-in, native screen and report is logged.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IAchievement
    {
        string id { get; set; }
        double percentCompleted { get; set; }
    }

    public interface IScore
    {
        long value { get; set; }
    }

    public enum TimeScope
    {
        Today,
        Week,
        AllTime
    }
}

namespace UnityEngine.SocialPlatforms.Impl
{
    public class LocalUser : ILocalUser
    {
        public bool authenticated { get; internal set; }
        public string id { get; set; } = "local";

        public void Authenticate(Action<bool> callback)
        {
            // Sign-in always succeeds and calls back at once, unlike Game Center, which answers
            // later and can fail.
            authenticated = true;
            Debug.Log("Game Center: signed in as " + id);
            callback?.Invoke(true);
        }
    }

    public class Achievement : IAchievement
    {
        public string id { get; set; }
        public double percentCompleted { get; set; }
        public DateTime lastReportedDate { get; internal set; }
    }

    public class Score : IScore
    {
        public string leaderboardID { get; set; }
        public long value { get; set; }
        public string userID { get; internal set; }
        public DateTime date { get; internal set; }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform
    {
        public static bool achievementBannerShown { get; private set; }

        public static void ShowDefaultAchievementCompletionBanner(bool value)
        {
            achievementBannerShown = value;
        }

        // The screen of one leaderboard.
        public static void ShowLeaderboardUI(string leaderboardID, TimeScope timeScope)
        {
            // The time scope is ignored here, while Unity opens the board on that period.
            Social.ShowLeaderboardScreen(leaderboardID);
        }

        public static void ResetAllAchievements(Action<bool> callback)
        {
            Social.s_achievements.Clear();
            callback?.Invoke(true);
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        static readonly LocalUser s_localUser = new LocalUser();
        internal static readonly Dictionary<string, SocialPlatforms.Impl.Achievement> s_achievements = new Dictionary<string, SocialPlatforms.Impl.Achievement>();
        static readonly List<Score> s_scores = new List<Score>();

        public static ILocalUser localUser
        {
            get { return s_localUser; }
        }

        // How many times each native screen was asked for.
        public static int achievementsUIShown { get; private set; }
        public static int leaderboardUIShown { get; private set; }

        public static void ShowAchievementsUI()
        {
            achievementsUIShown++;
            Debug.Log("Game Center: achievements screen shown");
        }

        // The board of the last leaderboard screen shown; null for the screen of all leaderboards.
        public static string leaderboardUIShownID { get; private set; }

        public static void ShowLeaderboardUI()
        {
            ShowLeaderboardScreen(null);
        }

        internal static void ShowLeaderboardScreen(string leaderboardID)
        {
            leaderboardUIShown++;
            leaderboardUIShownID = leaderboardID;
            Debug.Log("Game Center: leaderboard screen shown" + (leaderboardID == null ? "" : " for " + leaderboardID));
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            s_scores.Add(new Score { leaderboardID = board, value = score, userID = s_localUser.id, date = DateTime.Now });
            Debug.Log("Game Center: score " + score + " reported to " + board);
            callback?.Invoke(true);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (!s_achievements.TryGetValue(achievementID, out SocialPlatforms.Impl.Achievement achievement))
            {
                achievement = new SocialPlatforms.Impl.Achievement { id = achievementID };
                s_achievements[achievementID] = achievement;
            }
            achievement.percentCompleted = progress;
            achievement.lastReportedDate = DateTime.Now;
            Debug.Log("Game Center: achievement " + achievementID + " at " + progress + "%");
            callback?.Invoke(true);
        }

        // The achievements reported so far.
        public static void LoadAchievements(Action<IAchievement[]> callback)
        {
            callback(new List<IAchievement>(s_achievements.Values).ToArray());
        }

        // Every score reported to the board, in order.
        public static void LoadScores(string leaderboardID, Action<IScore[]> callback)
        {
            // Every report is returned in report order, repeats from one player included, rather
            // than the ranked entries of a leaderboard.
            callback(s_scores.FindAll(s => s.leaderboardID == leaderboardID).ToArray());
        }
    }
}
