/// <summary>
/// A leaderboard the game posts one score to. Subclasses say what the score is; the services
/// submit every leaderboard again after each sign-in.
/// </summary>
public abstract class LeaderboardBase
{
	private readonly string m_id;
	private readonly IGameServices m_services;

	protected LeaderboardBase(string id, IGameServices services)
	{
		m_id = id;
		m_services = services;
	}

	protected abstract long Score { get; }

	public void SubmitScore()
	{
		m_services.SubmitScore(Score, m_id);
	}
}
