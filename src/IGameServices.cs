using System;

/// <summary>
/// A platform's game services: sign-in, leaderboards and achievements.
/// </summary>
public interface IGameServices
{
	bool SignedIn { get; }

	void Initialise(LeaderboardBase[] leaderBoardData, Achievement[] achievementData, Action onSignedIn, Action onSignInFailed, Action onSignedOut);

	void ShowLeaderboard(string leaderboadID);

	void ShowAllLeaderboards();

	void ShowAchievements();

	void SubmitScore(int score, string leaderboardId);

	void SubmitScore(long score, string leaderboardId);

	void SubmitScore(float score, string leaderboardId);

	/// <summary>
	/// Reports progress as value out of target.
	/// </summary>
	void SubmitAchievement(string id, long value, long target);

	void ResetAchievements();

	void SignIn();

	void SignOut();
}
