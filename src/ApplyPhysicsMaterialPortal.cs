/*
 * Turns a ball that enters the trigger into a faster, low-drag ball: it swaps the ball's collider
 * material, scales its velocity, sets its drag, adds bounce particles and plays a sound.
 * Separately, the portal body slides on its own Rigidbody. The button overrides only set
 * m_movingUp and play a slide sound, and FixedUpdate turns that flag into a steady upward or
 * downward acceleration every physics step. These overrides don't call the base versions, so
 * Activated is never changed by them.
 */
using UnityEngine;

public class ApplyPhysicsMaterialPortal : InteractiveElement
{
    [SerializeField]
    private PhysicMaterial m_materialToApply;

    [SerializeField]
    private float m_movePortalUpForce = 100f;

    [SerializeField]
    private float m_ballVelocityMultiplier = 1.5f;

    [SerializeField]
    private float m_dragToApplyToBall = 0.01f;

    [SerializeField]
    private float m_audioPitchModification;

    private Rigidbody m_rigidBody;
    private bool m_movingUp;

    protected override void Awake() {
        base.Awake();
        m_rigidBody = GetComponent<Rigidbody>();
    }

    public override TypeSafe.PrefabResource[] AudioResources() {
        return new[] {
            SRResources.Prefabs.Audio.DynamicSoundGroups.SpeedUpPortal,
            SRResources.Prefabs.Audio.DynamicSoundGroups.ElementSlide,
            SRResources.Prefabs.Audio.DynamicSoundGroups.ElementSlideBack
        };
    }

    protected void OnTriggerEnter(Collider collider)
    {
        Ball ball = collider.GetComponent<Ball>();

        if (ball != null)
        {
            ball.Collider.sharedMaterial = m_materialToApply;

            // The multiplier is applied once per trigger entry, so 4 m/s becomes 6 m/s with the
            // default 1.5, and each later pass through the portal compounds it.
            ball.RigidBody.velocity *= m_ballVelocityMultiplier;

            ball.RigidBody.drag = m_dragToApplyToBall;
            GameController.Instance.BallController.AddBounceParticles(ball);

            DarkTonic.MasterAudio.MasterAudio.PlaySound("SpeedUpPortal");
        }
    }

    public override void OnControllingButtonPressed()
    {
        // Without a Rigidbody the button is ignored entirely, with no flag change and no sound.
        if (m_rigidBody != null) {
            m_movingUp = true;
            // Pitch is 1 plus the offset, so an offset of 0.2 plays at 1.2 and an offset of 0
            // plays at normal pitch.
            DarkTonic.MasterAudio.MasterAudio.PlaySound("ElementSlide", 1f, 1f + m_audioPitchModification);
        }
    }

    public override void OnControllingButtonReleased()
    {
        if (m_rigidBody != null) {
            m_movingUp = false;
            DarkTonic.MasterAudio.MasterAudio.PlaySound("ElementSlideBack", 1f, 1f + m_audioPitchModification);
        }
    }

    protected void FixedUpdate()
    {
        if (m_rigidBody != null)
        {
            // Holding pushes up at full strength and releasing pulls down at half. With 100 that
            // is +100 held and -50 released, so the portal slides back more slowly than it rises.
            // Acceleration mode makes this independent of the body's mass.
            float upForce = m_movingUp ? m_movePortalUpForce : -m_movePortalUpForce / 2f;
            m_rigidBody.AddForce(0, upForce, 0, ForceMode.Acceleration);
        }
    }
}
