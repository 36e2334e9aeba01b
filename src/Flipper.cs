/*
 * Swings a flipper by applying torque about its local z axis every physics step. Holding the
 * button applies full torque and releasing applies half torque the other way, so the flipper
 * returns to rest.
 */
using UnityEngine;

public class Flipper : InteractiveElement
{
    private bool m_flipping;

    [SerializeField]
    private float m_rotationForce = 100f;

    private Rigidbody m_rigidBody;

    protected override void Awake()
    {
        base.Awake();
        m_rigidBody = GetComponent<Rigidbody>();
    }

    public override TypeSafe.PrefabResource[] AudioResources() {
        return new[] {
            SRResources.Prefabs.Audio.DynamicSoundGroups.Flipper,
        };
    }

    public override void OnControllingButtonPressed()
    {
        base.OnControllingButtonPressed();
        m_flipping = true;

        DarkTonic.MasterAudio.MasterAudio.PlaySound("Flipper");
    }

    public override void OnControllingButtonReleased()
    {
        base.OnControllingButtonReleased();
        m_flipping = false;
    }

    protected void FixedUpdate()
    {
        // With the default 100, that is +100 while held and -50 while released.
        float force = m_flipping ? m_rotationForce : -m_rotationForce / 2f;
        // AddRelativeTorque uses the flipper's own z axis, and Acceleration mode ignores its
        // inertia. A Rigidbody must be on the same object.
        m_rigidBody.AddRelativeTorque(0, 0, force, ForceMode.Acceleration);
    }
}
