/// <summary>
/// Pulls balls inside its trigger towards a fixed point on every physics step. It damps their
/// sideways speed and pushes them along the line to that point.
/// </summary>
public class BallGoalSuckVolume : UnityEngine.MonoBehaviour
{
    private UnityEngine.Vector3 m_suckTarget = UnityEngine.Vector3.zero;
    [UnityEngine.SerializeField]
    private float m_suckForce;
    [UnityEngine.SerializeField]
    private float m_lateralVelocityDamping;
    
    protected void Awake()
    {
        CalculateSuckTarget();
    }

    private void CalculateSuckTarget()
    {
        UnityEngine.Bounds bounds = GetComponent<UnityEngine.Collider>().bounds;
        // The target is the bounds centre moved along forward by half the bounds height. It is
        // computed once, so it does not follow the volume if the volume moves later.
        m_suckTarget = bounds.center + transform.forward * bounds.extents.y;
    }

    protected void OnTriggerStay(UnityEngine.Collider collider)
    {
        Ball ball = collider.GetComponent<Ball>();
        if(ball != null)
        {
            UnityEngine.Vector3 direction = (m_suckTarget - ball.transform.position).normalized;
            // A damping of 0.2 passes 0.8 on.
            ball.DampVelocityLateralTo(direction, 1.0f - m_lateralVelocityDamping);
            ball.AddForce(direction * m_suckForce);
        }
    }
}
