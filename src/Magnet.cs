/*
 * While its button is held, the magnet pulls each ball inside its sphere trigger toward the
 * sphere's world centre. The pull grows linearly from zero at the rim to m_maxForce at the centre,
 * and lateral velocity along m_dampDirection is damped. Balls flagged by a MagnetBlocker are
 * ignored. A sound plays when a ball enters while the magnet is on.
 */
using UnityEngine;

public class Magnet : InteractiveElement
{
    SphereCollider m_sphereCollider;

    [SerializeField]
    private float m_maxForce = 100f;

    [SerializeField]
    private float m_maxLateralDampingForce = 0.05f;

    [SerializeField]
    private Vector3 m_dampDirection = Vector3.up;

    bool m_on;

    protected override void Awake()
    {
        base.Awake();

        m_sphereCollider = GetComponent<SphereCollider>();
    }

    public override TypeSafe.PrefabResource[] AudioResources() {
        return new[] {
            SRResources.Prefabs.Audio.DynamicSoundGroups.Magnet,
        };
    }

    protected void OnTriggerEnter(Collider collider)
    {
        Ball ball = collider.GetComponent<Ball>();

        if (ball != null)
        {
            if (m_on) {
                DarkTonic.MasterAudio.MasterAudio.PlaySound("Magnet");
            }
        }
    }

    protected void OnTriggerStay(Collider collider)
    {
        Ball ball = collider.GetComponent<Ball>();

        // The blocker flag is checked on every stay, so a ball inside a MagnetBlocker feels no
        // pull at all.
        if (ball != null && !ball.IsInMagnetBlocker && m_on)
        {
            // The collider's local centre is converted to world space, so offset spheres pull
            // toward their real centre.
            Vector3 toMagnet     = transform.TransformPoint(m_sphereCollider.center) - ball.transform.position;
            // Only the x component of the lossy scale is used for the world radius.
            float magnetRadius      = m_sphereCollider.radius * m_sphereCollider.transform.lossyScale.x;
            float distanceFraction = (magnetRadius - toMagnet.magnitude) / magnetRadius;
            // Example with radius 2, distance 0.5 and max force 100: the fraction is (2 - 0.5) / 2
            // = 0.75 and the force is 75. The damping factor is then 1 - 0.05 × 0.75 = 0.9625.
            float force            = distanceFraction * m_maxForce;

            // Tell the ball that its moving towards the magnet - the ball needs to slow this movement down
            ball.DampVelocityLateralTo(m_dampDirection.normalized, 1f - (m_maxLateralDampingForce * distanceFraction));

            // Pull the ball into the magnet
            ball.AddForce(toMagnet.normalized * force);
        }
    }

    public override void OnControllingButtonPressed()
    {
        base.OnControllingButtonPressed();
        m_on = true;
    }

    public override void OnControllingButtonReleased()
    {
        base.OnControllingButtonReleased();
        m_on = false;
    }
}
