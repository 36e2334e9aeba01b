/*
 * Drops balls from the bottom of a capsule-shaped area at a steady rate. Awake works out the drop
 * point and radius once. Reset sets the rate and start delay and stops emission, and StartEmitting
 * runs the delay timer. The timer's callback emits one ball at once and turns on the per-frame
 * emission in Update. Each ball comes from the shared ball pool at a random spot on a flat disc.
 */
using DarkTonic.MasterAudio;

public class BallEmitter : UnityEngine.MonoBehaviour
{
    [UnityEngine.SerializeField]
    private UnityEngine.CapsuleCollider m_emitterShape;
    [UnityEngine.SerializeField]
    private float m_shapeRadiusToEmissionRadiusRatio = 1.0f;
    [UnityEngine.SerializeField]
    private UnityEngine.GameObject m_objectToEmit;
    [UnityEngine.SerializeField]
    private UnityEngine.PhysicMaterial m_overrideBallPhysicsMaterial;

    private float m_emissionStartDelay = 1.0f;
    private Timer m_emitterStartTimer;
    private float m_emissionRate;
    private UnityEngine.Vector3 m_emissionRootPosition = UnityEngine.Vector3.zero;
    private float m_emissionRadius;
    private float m_emissionTimer = 0.0f;
    private bool m_emitting = false;
    
    protected void Awake()
    {
        m_emissionRootPosition = m_emitterShape.transform.position;
        // Transform position minus half the capsule height, so the root sits at the capsule's
        // lower end.
        m_emissionRootPosition.y -= m_emitterShape.height / 2.0f;
        // For example, radius 0.5 and ratio 0.8 give a disc of radius 0.4.
        m_emissionRadius = m_emitterShape.radius * m_shapeRadiusToEmissionRadiusRatio;
        m_emitterStartTimer = gameObject.AddComponent<Timer>();
    }

    public void Reset(float emissionRate, float emissionStartDelay)
    {
        m_emissionRate = emissionRate;
        m_emissionStartDelay = emissionStartDelay;
        m_emitterStartTimer.Reset(m_emissionStartDelay, false, true, OnEmissionStartDelayComplete);
        m_emitting = false;
        m_emissionTimer = 0.0f;
    }

    public void StartEmitting()
    {
        m_emitterStartTimer.Reset();
        m_emitterStartTimer.StartTimer();
    }

    public void StopEmitting()
    {
        m_emitting = false;
        m_emissionTimer = 0.0f;
        m_emitterStartTimer.Reset();
    }

    private void OnEmissionStartDelayComplete()
    {
        m_emitting = true;
        Emit(m_emissionRootPosition, m_emissionRadius, m_objectToEmit);
    }

    private void Update()
    {
        if(m_emitting)
        {
            m_emissionTimer += UnityEngine.Time.deltaTime;

            // A rate of 2 gives an interval of 0.5 s. The timer resets to zero instead of keeping
            // the overshoot, so at most one ball comes per frame. A rate of zero makes the
            // interval infinite, so only the first ball appears.
            if(m_emissionTimer > 1.0f / m_emissionRate)
            {
                Emit(m_emissionRootPosition, m_emissionRadius, m_objectToEmit);

                m_emissionTimer = 0.0f;
            }
        }
    }
    
    private void Emit(UnityEngine.Vector3 rootPosition, float radius, UnityEngine.GameObject objectToEmitTemplate)
    {
        // insideUnitCircle spreads points over the disc; its y becomes world z so the disc lies
        // flat.
        UnityEngine.Vector2 emitPositionOffsetFromCenter = UnityEngine.Random.insideUnitCircle * m_emissionRadius;
        UnityEngine.Vector3 emitPosition = rootPosition + new UnityEngine.Vector3(emitPositionOffsetFromCenter.x, 0.0f, emitPositionOffsetFromCenter.y);

        GameController.Instance.BallController.Emit(emitPosition, m_overrideBallPhysicsMaterial);

        // The sound plays even when the pool is empty and no ball appears.
        MasterAudio.PlaySound("BallEmitted");
    }
}
