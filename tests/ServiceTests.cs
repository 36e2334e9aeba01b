/*
 * Exercises the game's services as the program wires them: ads, the no-ads purchase, game
 * services, the friends leaderboard, recording, broadcasting, country detection, language and the
 * debug options. Harness.Fresh runs in the constructor, and some tests call it again in the middle
 * to start the program afresh, copying back only the state that should carry over, such as store
 * purchases or the data folder. Boot runs three seconds of frames after setting the debug flag.
 * Service state is driven through the services' test calls and, where an event or field is
 * private, through reflection.
 */
using System;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using I2.Loc;
using UnityEngine;
using UnityEngine.Apple.ReplayKit;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The game's services over their stand-ins: ads, the no-ads purchase, game services, the Facebook
/// leaderboard, recording, broadcasting, country detection, language and the debug options.
/// </summary>
public class ServiceTests
{
	/// <summary>
	/// Product ID of the no-ads purchase; the PlayerPrefs flag for it is this ID followed by
	/// "_PURCHASED".
	/// </summary>
	private const string NO_ADS = "com.alvivik.alvivik.ads";

	public ServiceTests()
	{
		Harness.Fresh();
	}

	/// <summary>
	/// The debug flag is set after Program.Boot returns and before any frame runs.
	/// </summary>
	private static GameController Boot(bool debug = false)
	{
		GameController game = Program.Boot();
		game.m_srDebugActive = debug;
		Harness.Run(3);
		return game;
	}

	[Fact]
	public void EveryThirdTryShowsAnAdThatTheBackButtonCloses()
	{
		// The first two tries show nothing and the third shows an ad.
		GameController game = Boot();
		game.TryShowAd();
		game.TryShowAd();
		Assert.False(game.AdsController.AdIsVisible);
		game.TryShowAd();
		Assert.True(game.AdsController.AdIsVisible);
		Assert.True(Heyzap.HZInterstitialAd.IsAvailable());

		// Escape, read during the next frames, closes a shown ad.
		Input.PressKey(KeyCode.Escape);
		Harness.Run(0.1f);
		Assert.False(game.AdsController.AdIsVisible);

		// With no video fetched, the third try shows the interstitial.
		Heyzap.HZVideoAd.Show();
		// Showing and hiding a video uses up the fetched one, so the next third try falls back to
		// the interstitial.
		Heyzap.HeyzapAds.HideShownAd();
		for (int i = 0; i < 3; i++)
		{
			game.TryShowAd();
		}
		Assert.True(game.AdsController.AdIsVisible);
		Assert.False(Heyzap.HZVideoAd.IsAvailable());
		Input.PressKey(KeyCode.Escape);
		Harness.Run(0.1f);
		Assert.True(Heyzap.HZInterstitialAd.IsAvailable());

		// Bought no-ads: no ad any more.
		AndroidInAppPurchaseManager.Client.TestMarkPurchased(NO_ADS);
		// Once no-ads is owned, three tries show nothing.
		for (int i = 0; i < 3; i++)
		{
			game.TryShowAd();
		}
		Assert.False(game.AdsController.AdIsVisible);
	}

	[Fact]
	public void NoAdsIsBoughtOnlyWhenTheStoreSaysSo()
	{
		// The LevelFailed screen is switched on directly so its NoAds button can be clicked
		// without playing a level.
		GameController game = Boot();
		string asked = null;
		Action<BillingResult> seen = result => asked = result.Purchase.SKU;
		AndroidInAppPurchaseManager.ActionProductPurchased += seen;
		game.UIController.FindScreen(UIController.ScreenType.LevelFailed).gameObject.SetActive(true);
		// The click asks the store for the purchase: the SKU comes through the purchase event, but
		// ads stay on and the flag stays 0 until the store marks it bought.
		Assert.True(ScreenText.Click("LevelFailed/NoAds"));
		AndroidInAppPurchaseManager.ActionProductPurchased -= seen;
		Assert.Equal(NO_ADS, asked);
		Assert.True(game.CanShowAds());
		Assert.Equal(0, PlayerPrefs.GetInt(NO_ADS + "_PURCHASED"));

		// The store marking the product bought turns ads off and saves the flag as 1.
		AndroidInAppPurchaseManager.Client.TestMarkPurchased(NO_ADS);
		Assert.False(game.CanShowAds());
		Assert.Equal(1, PlayerPrefs.GetInt(NO_ADS + "_PURCHASED"));

		// A new install learns it from the store's product list at start: the store keeps the purchase.
		GooglePurchaseTemplate[] bought = AndroidInAppPurchaseManager.Client.Inventory.Purchases.ToArray();
		// Fresh gives new PlayerPrefs and clears the store inventory, so the purchase is copied
		// back in before booting as a new install.
		Harness.Fresh();
		AndroidInAppPurchaseManager.Client.Inventory.Purchases.AddRange(bought);
		Assert.False(Boot().CanShowAds());
	}

	[Fact]
	public void GameServicesSignInSubmitAndShowAchievements()
	{
		// Skipping splash screens lets the three-second Boot reach level select, whose
		// achievements button is clicked below.
		SROptions.Current.SkipSplashScreens = true;
		// Signed out before boot, so the authenticated check shows that boot signed in.
		SignOut();
		GameController game = Boot();
		Assert.True(Social.localUser.authenticated);
		int shown = Social.achievementsUIShown;
		Assert.True(ScreenText.Click("LevelSelect/Content/Buttons/AchievementsButton"));
		Assert.Equal(shown + 1, Social.achievementsUIShown);

		// Signed out: showing signs in first, submits what the code computes, then shows.
		SignOut();
		// A new service with one board scoring 42 and an achievement of 4 steps whose progress
		// function returns 3.
		GameServices_iOS services = new GameServices_iOS();
		services.Initialise(new LeaderboardBase[] { new TestBoard(services) }, new[] { new Achievement("three-of-four", 4, () => 3, services) }, null, null, null);
		// An achievement submitted while signed out is not reported.
		services.SubmitAchievement("unsent", 1, 2);
		// Showing achievements while signed out signs in, reports the board's 42 and the
		// achievement at 3 of 4, 75 percent, then opens the UI.
		services.ShowAchievements();
		Assert.Equal(shown + 2, Social.achievementsUIShown);
		Assert.Equal(75.0, Find(Achievements(), "three-of-four").percentCompleted);
		Assert.Null(Find(Achievements(), "unsent"));
		IScore[] scores = null;
		Social.LoadScores("board", s => scores = s);
		Assert.Equal(42, scores[scores.Length - 1].value);

		game.GameServices.ResetAchievements();
		Assert.Empty(Achievements());
	}

	[Fact]
	public void ALeaderboardAskedForOpensThatBoardAlsoAfterSigningIn()
	{
		// Signed in, a named board opens that board; asking for all leaderboards clears the ID.
		GameServices_iOS services = new GameServices_iOS();
		services.Initialise(new LeaderboardBase[0], new Achievement[0], null, null, null);
		services.SignIn();
		services.ShowLeaderboard("board");
		Assert.Equal("board", Social.leaderboardUIShownID);
		services.ShowAllLeaderboards();
		Assert.Null(Social.leaderboardUIShownID);

		// Signed out, with no score to report: the board opens once sign-in succeeds.
		SignOut();
		// Signed out, the request waits on sign-in and then opens the board once.
		int shown = Social.leaderboardUIShown;
		services.ShowLeaderboard("board");
		Assert.Equal(shown + 1, Social.leaderboardUIShown);
		Assert.Equal("board", Social.leaderboardUIShownID);
	}

	/// <summary>
	/// A board with the ID "board" that always reports 42.
	/// </summary>
	private class TestBoard : LeaderboardBase
	{
		public TestBoard(IGameServices services) : base("board", services)
		{
		}

		protected override long Score
		{
			get { return 42; }
		}
	}

	private static void SignOut()
	{
		// Sets authenticated to false through reflection on the type of the object held in
		// Social's private s_localUser field.
		typeof(Social).GetField("s_localUser", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null).GetType().GetProperty("authenticated").SetValue(Social.localUser, false);
	}

	private static IAchievement[] Achievements()
	{
		// The result is what the callback stored before LoadAchievements returned; null if it did
		// not run by then.
		IAchievement[] achievements = null;
		Social.LoadAchievements(a => achievements = a);
		return achievements;
	}

	private static IAchievement Find(IAchievement[] achievements, string id)
	{
		// Null when no achievement has the ID.
		return Array.Find(achievements, a => a.id == id);
	}

	[Fact]
	public void LeaderboardRanksYourMedalsWithFriendsWhileLoggedIn()
	{
		SROptions.Current.SkipSplashScreens = true;
		// 45 seconds left on level 1 is a gold, so your row shows 1.
		GameController game = Boot();
		Harness.EndLevel(game.GameData.Areas[0].Levels[0], 45f);
		// Ann's 2 << 24 shows as 2 golds; Bob's 3 << 16 has nothing from bit 24 up and shows 0
		// golds.
		SPFacebook.FriendsScores.Add(new FB_Score("ann", "Ann", 2 << 24));
		SPFacebook.FriendsScores.Add(new FB_Score("bob", "Bob", 3 << 16));
		Leaderboard board = game.UIController.GetComponentInChildren<Leaderboard>(true);

		// As the level complete screen opens it.
		game.UIController.FindScreen(UIController.ScreenType.LevelComplete).gameObject.SetActive(true);
		// Set out first, then told to slide in over half a second once loaded, as the level
		// complete screen does.
		board.RefreshAndSetOut();
		board.TransitionInWhenLoaded(0.5f);
		Harness.Run(1);
		Assert.Equal(new[] { "You 1" }, Rows(board));
		Assert.True(Button(board, "FacebookLogin") && !Button(board, "FacebookLogout"));

		// Logged in, friends join your row ranked by golds: Ann's 2, your 1, Bob's 0.
		board.OnFacebookLoginTapped();
		Harness.Run(1.5f);
		Assert.True(game.Facebook.LoggedIn);
		Assert.Equal(new[] { "Ann 2", "You 1", "Bob 0" }, Rows(board));
		Assert.True(Button(board, "FacebookLogout") && !Button(board, "FacebookLogin"));

		// Logging out drops the friends' rows and shows the login button again.
		board.OnFacebookLogoutTapped();
		Harness.Run(1.5f);
		Assert.Equal(new[] { "You 1" }, Rows(board));
		Assert.True(Button(board, "FacebookLogin"));
	}

	// The shown rows in order: name and gold medals.
	private static string[] Rows(Leaderboard board)
	{
		// Inactive children are included in the search and then dropped, so only shown rows are
		// listed.
		return Array.ConvertAll(Array.FindAll(board.GetComponentsInChildren<LeaderboardEntry>(true), e => e.gameObject.activeSelf),
			e => e.transform.Find("Name").GetComponent<Text>().text + " " + e.transform.Find("Golds").GetComponent<Text>().text);
	}

	private static bool Button(Leaderboard board, string name)
	{
		// Whether the named child of the board is active.
		return board.transform.Find(name).gameObject.activeSelf;
	}

	[Fact]
	public void RecordingFollowsTheIntroToggleAndStopsAtTheLevelEnd()
	{
		SROptions.Current.SkipSplashScreens = true;
		// With the recording API unavailable, turning the intro toggle on does not make recording
		// active.
		ReplayKit.APIAvailable = false;
		GameController game = Boot();
		RecordingController recording = game.RecordingController;
		ScreenText.PointerUp("LevelSelect/Content/Zoom/Pages/Area/Level1");
		Harness.Run(3);
		Toggle toggle = ScreenText.FindPath("LevelIntro/Recording/Toggle").GetComponent<Toggle>();
		toggle.isOn = true;
		Assert.False(recording.RecordingActive);

		// RecordingActive follows the API's availability as soon as it changes, with no frame run.
		ReplayKit.APIAvailable = true;
		Assert.True(recording.RecordingActive);
		// Pressing Start begins recording; the level end stops it and leaves a recording to view
		// from the failed screen.
		Assert.True(ScreenText.Click("LevelIntro/StartButton"));
		Assert.True(ReplayKit.isRecording);

		Harness.EndLevel(game.CurrentLevelData, 0f);
		Assert.False(ReplayKit.isRecording);
		Assert.True(ReplayKit.recordingAvailable);
		game.UIController.ShowScreen(UIController.ScreenType.LevelFailed);
		Harness.Run(1);
		Assert.True(ScreenText.Click("LevelFailed/ViewRecording"));
	}

	[Fact]
	public void BroadcastPanelCountsDownAndShowsItsPopups()
	{
		// The panel starts hidden.
		GameController game = Boot();
		BroadcastPanel panel = game.UIController.BroadcastPanel;
		Assert.False(panel.gameObject.activeSelf);

		bool done = false;
		// The countdown shows 3, then 2 within 1.5 seconds, then runs the callback and hides the
		// panel.
		panel.ShowCountdown(() => done = true);
		Harness.Run(0.1f);
		Assert.Contains("\"3\"", ScreenText.Describe());
		Harness.Run(1.5f);
		Assert.Contains("\"2\"", ScreenText.Describe());
		Harness.Run(1.5f);
		Assert.True(done);
		Assert.False(panel.gameObject.activeSelf);

		string answer = null;
		// No runs the second callback and hides the panel.
		panel.ShowResumePopup(() => answer = "yes", () => answer = "no");
		Assert.True(ScreenText.Click("BroadcastPanel/ResumePopup/No"));
		Assert.Equal("no", answer);
		Assert.False(panel.gameObject.activeSelf);

		// The broadcast controller reports the system's errors on the open panel.
		BroadcastController controller = new GameObject("Broadcast").AddComponent<BroadcastController>();
		// A new controller reports broadcasting unavailable.
		Assert.False(controller.Available);
		// The resume popup opens the panel, so the error raised next is shown on it.
		panel.ShowResumePopup(null, null);
		// Invokes BroadcastSystem's private static error event with an error result carrying the
		// message, as the system would.
		FieldInfo onError = typeof(BroadcastSystem).GetField("OnBroadcastError", BindingFlags.Static | BindingFlags.NonPublic);
		((Action<SA.Common.Models.Result>)onError.GetValue(null))(new SA.Common.Models.Result(new SA.Common.Models.Error(1, "No connection")));
		Assert.Contains("No connection", ScreenText.Describe());
		Assert.True(ScreenText.Click("BroadcastPanel/ErrorPopup/Ok"));
		Assert.False(panel.gameObject.activeSelf);
	}

	[Fact]
	public void CountryComesFromTheGivenOrSavedCodeElseTheLookup()
	{
		// Booted so the country code has the program around it; the server answers every request
		// with the current value of answer and counts the requests.
		Boot();
		string answer = "{\"ip\":\"x\",\"country_code\":\"CN\",\"latitude\":35.5,\"longitude\":104.25,\"metro_code\":\"\"}";
		int requests = 0;
		using (HttpListener server = Serve(() => { requests++; return answer; }))
		{
			CountryDetection detection = NewDetection();
			// A given code is used without a request, with UK given as GB.
			Locate(detection, "UK");
			Assert.Equal("GB", detection.countryCode);
			Assert.True(detection.success);
			Assert.Equal(0, requests);

			PlayerPrefs.DeleteKey("CountryCode");
			// With no saved code and none given, one request is made and the answer's code and
			// longitude are taken.
			Locate(detection, string.Empty);
			Assert.Equal(1, requests);
			Assert.Equal("CN", detection.countryCode);
			Assert.Equal(104.25f, detection.lng);
			// CN as the current country turns Facebook off.
			Assert.False(FacebookStartup.CurrentCountryAllowsFacebook());

			// The saved code is used without a lookup; an unknown answer gives "XX".
			Locate(detection, string.Empty);
			// The code saved by the last lookup is used without another request.
			Assert.Equal(1, requests);
			Assert.Equal("CN", detection.countryCode);
			PlayerPrefs.DeleteKey("CountryCode");
			// An answer whose code is not known gives XX and a failed detection.
			answer = "{\"country_code\":\"ZZ\",\"latitude\":1,\"longitude\":2,}";
			Locate(detection, string.Empty);
			Assert.Equal("XX", detection.countryCode);
			Assert.False(detection.success);
		}
	}

	private static CountryDetection NewDetection()
	{
		GameObject holder = new GameObject("Country");
		holder.AddComponent<CountryData>();
		CountryDetection detection = holder.AddComponent<CountryDetection>();
		// Saving puts each found code into PlayerPrefs under CountryCode, which later lookups
		// read.
		detection.saveCountryCode = true;
		return detection;
	}

	private static void Locate(CountryDetection detection, string code)
	{
		// The second argument is whether the given code is empty.
		detection.StartCoroutine(detection.Locate(code, string.IsNullOrEmpty(code)));
		AwaitAnswer(detection);
	}

	// Runs frames, slowly enough for the local server, until the lookup is done.
	internal static void AwaitAnswer(CountryDetection detection)
	{
		// At most 400 frames with 5 ms sleeps, about two seconds, give the server thread time to
		// answer.
		for (int i = 0; i < 400 && !detection.done; i++)
		{
			Thread.Sleep(5);
			Program.Frames(Program.FRAME_TIME);
		}
		Assert.True(detection.done);
	}

	// A local geo-IP server on a free port that answers every request, for the WWW stand-in's host.
	internal static HttpListener Serve(Func<string> answer)
	{
		// Starts at 18000 plus the process ID modulo 1000 and moves up a port whenever Start
		// throws, with no upper bound.
		for (int port = 18000 + Environment.ProcessId % 1000; ; port++)
		{
			HttpListener server = new HttpListener();
			server.Prefixes.Add("http://127.0.0.1:" + port + "/");
			try
			{
				server.Start();
			}
			catch (HttpListenerException)
			{
				continue;
			}
			// Points the program's web requests at this server instead of the port Fresh set.
			Environment.SetEnvironmentVariable("UNITY_WWW_HOST", "http://127.0.0.1:" + port);
			// A background thread answers each request in turn with a fresh call to answer, so
			// changes to it take effect on the next request.
			new Thread(() =>
			{
				while (server.IsListening)
				{
					try
					{
						HttpListenerContext context = server.GetContext();
						byte[] body = Encoding.UTF8.GetBytes(answer());
						context.Response.OutputStream.Write(body, 0, body.Length);
						context.Response.Close();
					}
					catch (Exception)
					{
						// GetContext throws once the listener is closed, which ends the thread.
						return;
					}
				}
			}) { IsBackground = true }.Start();
			return server;
		}
	}

	[Fact]
	public void LanguageSwitchRenamesLevelsAndAreasAndRefusesMissingOnes()
	{
		SROptions.Current.SkipSplashScreens = true;
		GameController game = Boot();
		LevelAreaData area = game.GameData.Areas[0];
		Text goldName = game.UIController.GetComponentInChildren<GoldLevelUnlockAnimation>(true).transform.Find("TextBox/Name").GetComponent<Text>();
		// The Gold Run name is at size 26 in English and 18 in German.
		Assert.Equal(26, goldName.fontSize);
		SROptions.Current.Language = SROptions.LanguageName.German;
		// Switching to German renames the area and the Gold Run, and the shown screen follows.
		Assert.Equal("Bereich Eins", area.Name);
		Assert.Equal("Goldlauf 1", goldName.text);
		Assert.Equal(18, goldName.fontSize);
		Assert.Contains("\"Bereich Eins\"", ScreenText.Describe());

		// Italian is refused: the language stays German and the level name keeps its value.
		SROptions.Current.Language = SROptions.LanguageName.Italian;
		Assert.Equal("German", LocalizationManager.CurrentLanguage);
		Assert.Equal(SROptions.LanguageName.German, SROptions.Current.Language);
		Assert.Equal("Level 1", area.Levels[0].Name);
	}

	[Fact]
	public void DebugOptionsPanelWhenActive()
	{
		// Clearing the instance means an earlier test's debug start cannot make IsInitialized true
		// here.
		typeof(SRDebug).GetField("s_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
		Boot();
		Assert.False(SRDebug.IsInitialized);

		Harness.Fresh();
		GameController game = Boot(true);
		Assert.True(SRDebug.IsInitialized);
		// The console sets and reads options by property name, as strings.
		Assert.True(SROptionsConsole.Set(SROptions.Current, "SkipSplashScreens", "true"));
		Assert.Equal("True", SROptionsConsole.Get(SROptions.Current, "SkipSplashScreens"));

		// Skip splash persists: the next start opens on level select.
		string data = Environment.GetEnvironmentVariable("UNITY_DATA_DIR");
		// Fresh picks a new data folder, so the old one is put back and the engine reset to read
		// the saved options as a new start would.
		Harness.Fresh();
		Environment.SetEnvironmentVariable("UNITY_DATA_DIR", data);
		EngineLoop.Reset();
		game = Boot(true);
		// The saved skip-splash option makes the new start open on level select.
		Assert.Same(game.UIController.FindScreen(UIController.ScreenType.LevelSelect), game.UIController.CurrentScreen);
	}

	[Fact]
	public void DebugOptionsUnlockResetAndQuality()
	{
		SROptions.Current.SkipSplashScreens = true;
		GameController game = Boot(true);
		Assert.DoesNotContain("\"Gold Run 1\"", ScreenText.Describe());
		// Letting locked levels be accessed shows the Gold Run label within two seconds.
		SROptions.Current.LockedLevelsCanBeAccessed = true;
		Harness.Run(2);
		Assert.Contains("\"Gold Run 1\"", ScreenText.Describe());

		Harness.EndLevel(game.GameData.Areas[0].Levels[0], 30f);
		game.GameData.TutorialData.CompleteTutorial();
		Social.ReportProgress("some", 50, null);
		Assert.False(game.GameData.Areas[0].Levels[1].IsLocked());
		// Resetting progress locks level 2 again, restarts the tutorials and clears achievements.
		SROptions.Current.ResetPlayerProgress();
		Assert.True(game.GameData.Areas[0].Levels[1].IsLocked());
		Assert.Equal(0, game.GameData.TutorialData.NextTutorialIndex);
		Assert.Empty(Achievements());

		// Quality: the options change DeviceQuality and a level camera follows its event.
		LevelCamera levelCamera = new GameObject("Camera").AddComponent<LevelCamera>();
		// Both cameras carry FXAA, so either can show the anti-aliasing setting.
		levelCamera.Standard = NewCamera();
		levelCamera.IPad = NewCamera();
		levelCamera.Init();
		// Turning options off changes DeviceQuality and the frame rate at once: no FXAA on the
		// standard camera, and 30 frames a second when SixtyFps is off.
		SROptions.Current.AntiAliasingEnabled = false;
		SROptions.Current.SixtyFps = false;
		Assert.False(game.DeviceQuality.AntiAliasingEnabled);
		Assert.False(levelCamera.Standard.GetComponent<FXAA>().enabled);
		Assert.Equal(30, Application.targetFrameRate);
		SROptions.Current.AntiAliasingEnabled = true;
		// Turning anti-aliasing back on enables FXAA on the iPad camera as well.
		Assert.True(levelCamera.IPad.GetComponent<FXAA>().enabled);
	}

	private static Camera NewCamera()
	{
		// FXAA and FxPro are added before the Camera, which is returned.
		GameObject camera = new GameObject("Cam");
		camera.AddComponent<FXAA>();
		camera.AddComponent<FxPro>();
		return camera.AddComponent<Camera>();
	}
}
