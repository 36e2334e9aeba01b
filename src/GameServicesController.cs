using UnityEngine;

/// <summary>
/// Signs in to the platform's game services at start-up and opens their achievements screen.
/// </summary>
public class GameServicesController : MonoBehaviour
{
	private IGameServices m_services;

	public void Initialise()
	{
		// Game Center is the one implementation; on other platforms Unity's Social answers for it.
		m_services = new GameServices_iOS();
		m_services.Initialise(new LeaderboardBase[0], new Achievement[0], null, null, null);
		m_services.SignIn();
	}

	public void ShowAchievements()
	{
		m_services.ShowAchievements();
	}

	public void ResetAchievements()
	{
		m_services.ResetAchievements();
	}
}
