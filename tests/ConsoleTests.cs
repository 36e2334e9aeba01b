/*
 * Drives the game through Program.Run, which reads console command lines from a reader and writes
 * its replies to a writer. Run returns everything written as one string, so a test can compare
 * replies exactly. Each test starts from Harness.Fresh and boots the game itself. The country test
 * first starts a local HTTP server that gives the location answer the game reads during boot.
 */
using System.IO;
using System.Net;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Jobs driven by the start's console lines: a page turned by a drag, progress reset through the
/// options panel's button, and the country detected at boot hiding the leaderboard button.
/// </summary>
public class ConsoleTests
{
	public ConsoleTests()
	{
		Harness.Fresh();
	}

	private static string Run(string lines)
	{
		StringWriter output = new StringWriter();
		Program.Run(new StringReader(lines), output);
		return output.ToString();
	}

	[Fact]
	public void ADragTurnsThePage()
	{
		Program.Boot();
		Run("wait 5\ndrag 800 700 800 300 0.3\nwait 1\n");
		// A 400-pixel upward drag over 0.3 s should leave the pages anchored at -1080, one page
		// on, with the second area's title showing.
		Assert.Equal(-1080f, ((RectTransform)ScreenText.FindPath("LevelSelect/Content/Zoom/Pages").transform).anchoredPosition.y, 1);
		Assert.Contains("\"Area Two\"", ScreenText.Describe());
	}

	[Fact]
	public void TheOptionButtonResetsProgress()
	{
		GameController game = Program.Boot();
		game.m_srDebugActive = true;
		Harness.Run(5);
		Harness.EndLevel(game.GameData.Areas[0].Levels[0], 30f);
		Assert.False(game.GameData.Areas[0].Levels[1].IsLocked());

		// The reply is the whole output of the command, so nothing else may be printed.
		Assert.Equal("ResetPlayerProgress called\n", Run("option ResetPlayerProgress\n"));
		Assert.True(game.GameData.Areas[0].Levels[1].IsLocked());
	}

	[Fact]
	public void ACountryWithoutFacebookHidesTheLeaderboardButton()
	{
		using (HttpListener server = ServiceTests.Serve(() => "{\"ip\":\"x\",\"country_code\":\"CN\",\"latitude\":35.5,\"longitude\":104.25,\"metro_code\":\"\"}"))
		{
			GameController game = Program.Boot();
			ServiceTests.AwaitAnswer(game.GetComponent<CountryDetection>());
			Harness.Run(5);
			// With a country code of CN, boot still reaches level select, but the leaderboard
			// button must be absent from it.
			Assert.Equal("LevelSelect", game.UIController.CurrentScreen.name);
			Assert.DoesNotContain("LeaderboardButton", ScreenText.Describe());
		}
	}
}
