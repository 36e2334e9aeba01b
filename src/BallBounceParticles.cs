/// <summary>
/// Keeps a pool of ten bounce particle systems and lends at most one to each ball. Awake builds the
/// pool under a holder object that survives scene loads. AddBounceParticles moves a free system
/// onto a ball and plays it, and RemoveBounceParticles stops it and returns it to the holder. When
/// all ten are lent out, the system that has played longest is taken back from its ball and given
/// to the new one.
/// </summary>
public class BallBounceParticles : UnityEngine.MonoBehaviour
{
    private const int NUM_SYSTEMS = 10;

    private UnityEngine.GameObject m_parentForUnusedSytems;
    private System.Collections.Generic.List<UnityEngine.ParticleSystem> m_unusedSystems = new System.Collections.Generic.List<UnityEngine.ParticleSystem>();
    /// <summary>
    /// Maps each ball to the system it holds; a system sits either in this map or in
    /// m_unusedSystems, never both.
    /// </summary>
    private System.Collections.Generic.Dictionary<Ball, UnityEngine.ParticleSystem> m_usedSystems = new System.Collections.Generic.Dictionary<Ball, UnityEngine.ParticleSystem>();

    protected void Awake()
    {
        m_parentForUnusedSytems = new UnityEngine.GameObject("BounceParticlesParent");
        UnityEngine.Object.DontDestroyOnLoad(m_parentForUnusedSytems);
        UnityEngine.ParticleSystem particleSystemTemplate = SRResources.Prefabs.BounceBallParticles.Load().GetComponent<UnityEngine.ParticleSystem>();

        for(int i = 0; i < NUM_SYSTEMS; ++i)
        {
            UnityEngine.ParticleSystem particleSystemInstance = UnityEngine.Object.Instantiate(particleSystemTemplate);
            UnityEngine.Object.DontDestroyOnLoad(particleSystemInstance);
            particleSystemInstance.transform.SetParent(m_parentForUnusedSytems.transform);
            m_unusedSystems.Add(particleSystemInstance);
        }
    }

    public void AddBounceParticles(Ball ball)
    {
        // A ball that already holds a system keeps it and is not restarted.
        if(!m_usedSystems.ContainsKey(ball))
        {
            // With all ten lent out, the map holds ten balls, so the reclaimed system becomes the
            // only unused entry, at index 0.
            if(m_unusedSystems.Count == 0)
            {
                RemoveOldestParticleSystem();
            }

            UnityEngine.ParticleSystem particleSystem = m_unusedSystems[0];
            m_unusedSystems.Remove(particleSystem);
            particleSystem.transform.SetParent(ball.transform);
            // SetParent keeps the world pose, so local position and scale are reset here to sit at
            // the ball's centre and follow its scale.
            particleSystem.transform.localPosition = UnityEngine.Vector3.zero;
            particleSystem.transform.localScale = UnityEngine.Vector3.one;
            particleSystem.Play();
            m_usedSystems.Add(ball, particleSystem);
        }
    }

    public void RemoveBounceParticles(Ball ball)
    {
        if(m_usedSystems.ContainsKey(ball))
        {
            UnityEngine.ParticleSystem particleSystem = m_usedSystems[ball];
            m_usedSystems.Remove(ball);
            particleSystem.Stop();

            particleSystem.transform.SetParent(m_parentForUnusedSytems.transform);
            m_unusedSystems.Add(particleSystem);
        }
    }

    private void RemoveOldestParticleSystem()
    {
        Ball ball = BallWithOldestParticles();
        RemoveBounceParticles(ball);
    }

    private Ball BallWithOldestParticles()
    {
        // Playback time is never negative, so starting below zero guarantees a ball is picked; on
        // ties the ball seen first in dictionary order wins.
        float longestDuration = -1.0f;
        Ball ballWithLongestDuration = null;
        foreach(Ball ball in m_usedSystems.Keys)
        {
            if(m_usedSystems[ball].time > longestDuration)
            {
                longestDuration = m_usedSystems[ball].time;
                ballWithLongestDuration = ball;
            }
        }

        return ballWithLongestDuration;
    }
}
