/*
 * While its button is held, the fan spins its child Rotor and pushes balls in its trigger that are
 * above the rotor. The push follows the fan's up axis and is scaled by the rotor's
 * AngularVelocityProp, and lateral velocity is damped first. m_on gates the physics and
 * Rotor.Spinning drives the visual. The tap target is the rotor mesh at reduced scale.
 */
using UnityEngine;


using FullInspector;

public class Fan : InteractiveElement
{
    [SerializeField]
    private float m_fanForce;

    [SerializeField]
    private float m_lateralVelocityDamping;

    private Rotor m_rotor;
    private bool m_on;

    private const float FAN_CLICK_SCALE = 0.8f;

    private Vector3 m_fanForceVector = Vector3.zero;

    protected override void Awake()
    {
        base.Awake();

        m_rotor = gameObject.GetComponentInChildren<Rotor>();
        // The force vector is built once in Awake, so changing m_fanForce at runtime has no
        // effect.
        m_fanForceVector = new Vector3(0, m_fanForce, 0);
    }

    public override TypeSafe.PrefabResource[] AudioResources() {
        return new[] {
            SRResources.Prefabs.Audio.DynamicSoundGroups.FanSwoop,
        };
    }

    protected void OnTriggerStay(Collider collider)
    {
        Ball ball = collider.GetComponent<Ball>();

        if (ball != null && m_on)
        {
            Vector3 ballToRotor = m_rotor.transform.position - ball.transform.position;
            // A negative dot means the ball lies past the rotor along the fan's up direction.
            // Balls on the rotor's far side get neither damping nor force. The damping factor is 1
            // minus m_lateralVelocityDamping, so 0.1 keeps 0.9.
            if (Vector3.Dot(ballToRotor, transform.up) < 0)
            {
                // Tell the ball that it's moving upwards - ball needs to slow lateral movement down
                ball.DampVelocityLateralTo(transform.up, 1.0f - m_lateralVelocityDamping);

                // Push the ball up
                Vector3 forceVector = transform.TransformVector(m_fanForceVector) * m_rotor.AngularVelocityProp;
                ball.AddForce(forceVector);
            }
        }
    }

    public override void CreateClickableChild()
    {
        GameObject rotor = gameObject.FindChild("Rotor", true);

        // The 0.8 shrink is later multiplied by the base 1.25 enlargement, giving about 1.0 times
        // the rotor bounds before the minimum-size check.
        Vector3 scale = new Vector3(FAN_CLICK_SCALE, FAN_CLICK_SCALE, FAN_CLICK_SCALE);

        CreateClickableChild(rotor.GetComponent<MeshFilter>().sharedMesh,
                             rotor.transform.localPosition,
                             rotor.transform.localRotation,
                             scale);
    }

    public override void OnControllingButtonPressed()
    {
        base.OnControllingButtonPressed();

        // Both flags must change together: m_on gates the trigger forces and Spinning drives the
        // rotor.
        m_on = true;
        m_rotor.Spinning = true;
    }

    public override void OnControllingButtonReleased()
    {
        base.OnControllingButtonReleased();

        m_on = false;
        m_rotor.Spinning = false;
    }
}
