using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The leaderboard popup opened from level select, as the program joins it.
/// </summary>
public class LeaderboardPopupTests
{
	private const string BOARD = "Popups/Leaderboard/Board/Content";

	public LeaderboardPopupTests()
	{
		Harness.Fresh();
	}

	[Fact]
	public void PopupShowsYourSavedMedalsAndLogsInToFriends()
	{
		PlayerPrefs.SetInt("00_00", 4500);
		PlayerPrefs.SetInt("00_01", 1500);
		SPFacebook.FriendsScores.Add(new FB_Score("ann", "Ann", 2 << 24));
		Program.Boot();
		Harness.Run(5f);

		// The board is set off screen as the popup opens, the first time too, and slides in.
		RectTransform board = (RectTransform)ScreenText.FindPath("Popups/Leaderboard/Board").transform;
		Assert.True(ScreenText.Click("LevelSelect/Content/Buttons/LeaderboardButton"));
		Assert.Equal(800f, board.anchoredPosition.x);
		Harness.Run(1f);
		Assert.Equal(0f, board.anchoredPosition.x);
		Assert.Equal(new[] { "You 1 0 1 0" }, Rows());

		Assert.True(ScreenText.Click(BOARD + "/FacebookLogin"));
		Harness.Run(1.5f);
		Assert.Equal(new[] { "Ann 2 0 0 0", "You 1 0 1 0" }, Rows());
		Assert.True(ScreenText.FindPath(BOARD + "/FacebookLogout").activeSelf);
	}

	// The shown rows in order: name, then gold, silver, bronze and no-medal counts.
	private static string[] Rows()
	{
		LeaderboardEntry[] entries = ScreenText.FindPath(BOARD).GetComponentsInChildren<LeaderboardEntry>();
		return Array.ConvertAll(entries, e => string.Join(" ", Array.ConvertAll(new[] { "Name", "Golds", "Silvers", "Bronzes", "Passes" },
			name => e.transform.Find(name).GetComponent<Text>().text)));
	}
}
