using System;

/// <summary>
/// The rows of the friends leaderboard: the player's own medals and, when logged in to Facebook,
/// the friends' scores, best first. Rows past the players present are invalid.
/// </summary>
public class LeaderboardPlayerDatas
{
	private LeaderboardPlayerData[] m_datas;
	private Action m_onRefreshComplete;

	public LeaderboardPlayerDatas(int length)
	{
		m_datas = new LeaderboardPlayerData[length];

		for (int i = 0; i < length; i++)
		{
			m_datas[i] = new LeaderboardPlayerData();
		}
	}

	public LeaderboardPlayerData[] Datas
	{
		get { return m_datas; }
	}

	/// <summary>
	/// Fills the rows again and calls onComplete when they are sorted; with Facebook logged in
	/// this waits for the friends' scores, after posting the player's own.
	/// </summary>
	public void Refresh(Action onComplete)
	{
		foreach (LeaderboardPlayerData data in m_datas)
		{
			data.Reset();
		}

		int gold = 0, silver = 0, bronze = 0, noMedal = 0;
		GameController.Instance.GameData.CountPlayerMedals(ref gold, ref silver, ref bronze, ref noMedal);
		m_datas[0].Reset(gold, silver, bronze, noMedal);

		if (SPFacebook.Instance.IsInited && SPFacebook.Instance.IsLoggedIn)
		{
			m_onRefreshComplete = onComplete;
			SPFacebook.Instance.SubmitScore(m_datas[0].Score);
			SPFacebook.OnAppScoresRequestCompleteAction += HandleAppScoresLoaded;
			SPFacebook.Instance.LoadAppScores();
		}
		else
		{
			Complete(onComplete);
		}
	}

	private void HandleAppScoresLoaded(FB_Result result)
	{
		SPFacebook.OnAppScoresRequestCompleteAction -= HandleAppScoresLoaded;

		// Row 0 is the player, taken from the game's own progress rather than Facebook's copy.
		int row = 1;
		foreach (string userId in SPFacebook.Instance.userScores.Keys)
		{
			if (row < m_datas.Length && userId != SPFacebook.Instance.UserId)
			{
				m_datas[row].Reset(userId);
				row++;
			}
		}

		Action onComplete = m_onRefreshComplete;
		m_onRefreshComplete = null;
		Complete(onComplete);
	}

	/// <summary>
	/// Valid rows come first, highest rank value first.
	/// </summary>
	private void Complete(Action onComplete)
	{
		Array.Sort(m_datas, (a, b) => a.Valid != b.Valid ? (a.Valid ? -1 : 1) : b.RankValue.CompareTo(a.RankValue));

		if (onComplete != null)
		{
			onComplete();
		}
	}
}
