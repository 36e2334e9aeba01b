/*
 * Counts balls that enter its trigger, up to a set capacity. For each counted ball it plays a
 * sound and lights the next goal light. Every ball that enters is returned to the pool, whether it
 * is counted or not.
 */
using DarkTonic.MasterAudio;

public class BallGoal : UnityEngine.MonoBehaviour
{
    private BallGoalLights m_lights;
    private int m_capacity = 10;
    private int m_ballsThatHaveReachedTheGoal = 0;

    protected void Awake()
    {
        m_lights = GetComponent<BallGoalLights>();
        // The layer is set in code, overriding the prefab's layer.
        gameObject.layer = SRLayers.BallGoal;
    }

    public void Reset(int capacity)
    {
        m_capacity = capacity;
        m_ballsThatHaveReachedTheGoal = 0;
        if(m_lights != null)
        {
            m_lights.Reset();
        }
    }

    public void StartLightAnimation()
    {
        if(m_lights != null)
        {
            m_lights.StartLightAnimation();
        }
    }

    public int BallsToGo()
    {
        // Arrivals never make this negative, since counting stops at capacity; capacity 10 with 4
        // balls in gives 6.
        return m_capacity - m_ballsThatHaveReachedTheGoal;
    }

    public bool HasReachedCapacity()
    {
        return m_ballsThatHaveReachedTheGoal >= m_capacity;
    }
    
    protected void OnTriggerEnter(UnityEngine.Collider collider)
    {
        Ball ball = collider.GetComponent<Ball>();
        if(ball != null)
        {
            // Released before the capacity check, so balls beyond capacity still vanish.
            GameController.Instance.BallController.Release(ball);

            if(m_ballsThatHaveReachedTheGoal < m_capacity)
            {
                ++m_ballsThatHaveReachedTheGoal;
                MasterAudio.PlaySound("BallInGoal");
                
                if(m_lights != null)
                {
                    m_lights.TurnOnNextLight();
                }
            }
        }
    }
}
