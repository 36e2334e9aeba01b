using System;

/// <summary>
/// An achievement reached when its progress gets to the target; the services submit every
/// achievement again after each sign-in.
/// </summary>
public class Achievement
{
	private readonly string m_id;
	private readonly long m_target;
	private readonly Func<long> m_progress;
	private readonly IGameServices m_services;

	public Achievement(string id, long target, Func<long> progress, IGameServices services)
	{
		m_id = id;
		m_target = target;
		m_progress = progress;
		m_services = services;
	}

	public void Submit()
	{
		m_services.SubmitAchievement(m_id, m_progress(), m_target);
	}
}
