using UnityEngine;

/// <summary>
/// Which tutorials the player has been through, kept in PlayerPrefs. The tutorials run in order,
/// tutorial i on level i of the first area, each once.
/// </summary>
public class TutorialData
{
	/// <summary>
	/// The number of tutorials, one per Tutorial child of the HUD's Tutorials.
	/// </summary>
	public const int NUM_TUTORIALS = 1;

	private const string TUTORIALS_COMPLETE_KEY = "TutorialsComplete";

	/// <summary>
	/// Also the number of tutorials completed so far.
	/// </summary>
	public int NextTutorialIndex
	{
		get { return PlayerPrefs.GetInt(TUTORIALS_COMPLETE_KEY, 0); }
	}

	public bool TutorialPendingForLevel(LevelData level)
	{
		int next = NextTutorialIndex;

		return next < NUM_TUTORIALS
			&& GameController.Instance.GameData.AreaIndex(level.Area) == 0
			&& level.LevelInAreaIndex == next;
	}

	public void CompleteTutorial()
	{
		PlayerPrefs.SetInt(TUTORIALS_COMPLETE_KEY, NextTutorialIndex + 1);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Makes every tutorial pending again.
	/// </summary>
	public void Reset()
	{
		PlayerPrefs.DeleteKey(TUTORIALS_COMPLETE_KEY);
		PlayerPrefs.Save();
	}
}
