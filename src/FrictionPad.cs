/*
 * Makes a pad change its collider's physics material while the button is held and restore it on
 * release. It plays a sound when a ball hits the pad while the activated material is in place. Its
 * on state is read from which material the collider currently has, not from Activated.
 */
using UnityEngine;

public class FrictionPad : InteractiveElement
{
    [SerializeField] private PhysicMaterial m_normalMaterial;
    [SerializeField] private PhysicMaterial m_activatedMaterial;

    private Collider m_collider;

    protected override void Awake()
    {
        base.Awake();

        m_collider = GetComponent<Collider>();
    }

    public override TypeSafe.PrefabResource[] AudioResources() {
        return new[] {
            SRResources.Prefabs.Audio.DynamicSoundGroups.BallOnFrictionPad,
        };
    }

    public override void OnControllingButtonPressed()
    {
		base.OnControllingButtonPressed();
        // Assigning sharedMaterial changes only this collider's material reference, so the swap is
        // visible straight away to IsSwitchedOn.
        m_collider.sharedMaterial = m_activatedMaterial;
    }

    public override void OnControllingButtonReleased()
    {
		base.OnControllingButtonReleased();
        m_collider.sharedMaterial = m_normalMaterial;
    }

    protected void OnCollisionEnter(Collision collision)
    {
        Ball ball = collision.collider.GetComponent<Ball>();

        if (ball != null && IsSwitchedOn())
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySound("BallOnFrictionPad");
        }
    }

    bool IsSwitchedOn()
    {
        // If both fields reference the same material, this reports on at all times.
        return (m_collider.sharedMaterial == m_activatedMaterial);
    }
}
