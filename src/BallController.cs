/// <summary>
/// Pools 128 balls, created hidden in Awake and kept across scene loads. Emit hands out the last
/// free ball. Release takes a ball back, hides it, strips its bounce particles and raises
/// OnBallHidden. Reset releases every active ball and rescales the whole pool. Balls only move
/// between the free and active lists, so the pool never grows.
/// </summary>
public class BallController : UnityEngine.MonoBehaviour
{
    public const int MAX_NUM_BALLS = 128;

    public event System.Action<Ball> OnBallHidden;

    private BallBounceParticles m_bounceParticles;
    private System.Collections.Generic.List<Ball> m_activeList = new System.Collections.Generic.List<Ball>(MAX_NUM_BALLS);
    private System.Collections.Generic.List<Ball> m_freeList = new System.Collections.Generic.List<Ball>(MAX_NUM_BALLS);
    private UnityEngine.Vector3 m_defaultScale = UnityEngine.Vector3.one;
    
    public UnityEngine.Vector3 DefaultBallScale
    {
        get
        {
            return m_defaultScale;
        }
    }

    protected void Awake()
    {
        Ball ballTemplate = SRResources.Prefabs.Ball.Load().GetComponent<Ball>();
        // Read from the template before cloning, so DefaultBallScale keeps reporting the prefab's
        // scale even after Reset rescales the pool.
        m_defaultScale = ballTemplate.transform.localScale;
        FillList(ref m_freeList, ballTemplate);

        m_bounceParticles = gameObject.AddComponent<BallBounceParticles>();
    }

    private void FillList(ref System.Collections.Generic.List<Ball> list, Ball ballTemplate)
    {
        for(int i = 0; i < MAX_NUM_BALLS; ++i)
        {
            Ball ball = UnityEngine.Object.Instantiate(ballTemplate.gameObject).GetComponent<Ball>();
            ball.Hide();
            UnityEngine.Object.DontDestroyOnLoad(ball.gameObject);
            list.Add(ball);
        }
    }

    public void Reset(UnityEngine.Vector3 ballScale)
    {
        // Release removes from m_activeList, so iterating a copy keeps the loop off the list it is
        // changing.
        System.Collections.Generic.List<Ball> activeListCopy = new System.Collections.Generic.List<Ball>(m_activeList);
        activeListCopy.ForEach(delegate(Ball ball)
            {
                Release(ball);
            });
        
        // After the releases every ball is in the free list, so all 128 take the new scale.
        m_freeList.ForEach(delegate(Ball ball) 
            {
                ball.transform.localScale = ballScale;
            });
    }

    public Ball Emit(UnityEngine.Vector3 position, UnityEngine.PhysicMaterial overrideMaterial = null)
    {
        Ball ball = null;

        // With the pool empty this returns null and no ball is shown.
        if(m_freeList.Count > 0)
        {
            ball = m_freeList[m_freeList.Count - 1];
            m_freeList.Remove(ball);
            m_activeList.Add(ball);
            ball.Show(position, overrideMaterial);
        }

        return ball;
    }
        
    public void Release(Ball ball)
    {
        // A ball that is not in the active list is still hidden and still reported.
        if(m_activeList.Contains(ball))
        {
            m_activeList.Remove(ball);
            m_freeList.Add(ball);
            m_bounceParticles.RemoveBounceParticles(ball);
        }

        ball.Hide();
            
        // Invoke is called on the event directly, so a subscriber must exist before any release.
        OnBallHidden.Invoke(ball);
    }

    public void AddBounceParticles(Ball ball)
    {
        m_bounceParticles.AddBounceParticles(ball);
    }
}
