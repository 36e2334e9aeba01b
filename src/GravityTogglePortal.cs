/*
 * Makes a portal that toggles a ball's gravity on entry while the button is held and the optional
 * charger still has charge. Update recomputes m_on each frame, draws charge while the button is
 * held, and clears Activated once the charger is empty. A level reset refills the charger through
 * a static event subscribed in Awake and removed in OnDestroy.
 */
using UnityEngine;

public class GravityTogglePortal : InteractiveElement
{
    [SerializeField]
    private IChargeable m_charger;

    private bool m_userPressed;
    private bool m_on;

    protected override void Awake()
    {
        base.Awake();

        // The event is static, so the handler must be removed in OnDestroy or a destroyed portal
        // would still be called.
        Level.OnLevelReset += HandleOnLevelReset;
    }

    protected void OnDestroy()
    {
        base.OnDestroy();
        Level.OnLevelReset -= HandleOnLevelReset;
    }

    void HandleOnLevelReset (Level level)
    {
        if (m_charger != null)
        {
            m_charger.Reset();
        }
    }

    protected void Update()
    {
        // With no charger the portal is on whenever the button is held. With a charger it also
        // needs charge left.
        if (m_userPressed && (m_charger == null || (m_charger != null && !m_charger.IsEmpty)))
        {
            m_on = true;
        } else {
            m_on = false;
        }

        if (m_userPressed && m_charger != null)
        {
            // Charge is drawn each frame the button is held.
            m_charger.UseCharge();
        }

        // Once empty, Activated is cleared so the activated colour drops while the button is still
        // held. The next press sets it again.
        if (Activated && m_charger != null && m_charger.IsEmpty)
        {
            Activated = false;
        }
    }

    public override TypeSafe.PrefabResource[] AudioResources() {
        return new[] {
            SRResources.Prefabs.Audio.DynamicSoundGroups.GravityPortal,
        };
    }

    protected void OnTriggerEnter(Collider collider)
    {
        // m_on comes from the last Update, so a ball entering on this physics step sees the
        // previous frame's state.
        if (m_on)
        {
            Ball ball = collider.GetComponent<Ball>();

            if (ball != null)
            {
                ball.ToggleGravity();
                DarkTonic.MasterAudio.MasterAudio.PlaySound("GravityPortal");
            }
        }
    }

    public override void OnControllingButtonPressed()
    {
        base.OnControllingButtonPressed();

        m_userPressed = true;
    }

    public override void OnControllingButtonReleased()
    {
        base.OnControllingButtonReleased();

        m_userPressed = false;
    }
}
