using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Xunit.Abstractions;

public class PlayTests
{
	private readonly ITestOutputHelper m_out;

	public PlayTests(ITestOutputHelper output)
	{
		m_out = output;
	}

	[Fact]
	public void Scratch()
	{
		var err = new System.IO.StringWriter(); Console.SetError(err); Console.SetOut(err);
		try {
		Harness.Fresh();
		Program.Boot();
		Harness.Run(5f);
		GameController game = GameController.Instance;
		game.FadeUIAndGotoLevelIntro(game.GameData.Areas[0].Levels[0]);
		Harness.Run(4f);
		m_out.WriteLine(ScreenText.Describe());
		m_out.WriteLine("click " + ScreenText.Click("LevelIntro/StartButton"));
		for (int i = 0; i < 30; i++)
		{
			Harness.Run(Time.timeScale < 1 ? 0.05f : 0.5f);
			var dict = (System.Collections.IDictionary)typeof(LastBallTriggerController).GetField("m_ballsInTriggers", System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).GetValue(game.LastBallTriggerController);
			foreach (Ball b in dict.Keys) m_out.WriteLine("dict " + b.transform.position + " active " + b.gameObject.activeSelf + " " + b.GetInstanceID());
			foreach (Ball b in UnityEngine.Object.FindObjectsOfType<Ball>()) if (b.gameObject.activeSelf) m_out.WriteLine("ball " + b.transform.position + " v " + b.RigidBody.velocity);
			m_out.WriteLine(Time.time + " " + game.CurrentLevel.TimeLeft + " " + game.CurrentLevel.BallsToGo() + " ts=" + Time.timeScale + " " + string.Join(",", DarkTonic.MasterAudio.MasterAudio.PlayedSounds) + "\n" + ScreenText.Describe());
			if (i == 10) m_out.WriteLine("tap " + ScreenText.Click("HUD/Tutorials/Message/OK"));
		}
		} finally { m_out.WriteLine(err.ToString()); }
	}
}
