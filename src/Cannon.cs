/*
 * Implements a cannon that holds the last ball its detector volume reports and launches it from
 * the muzzle. Pressing starts a charge timer that Update advances and mirrors on the PowerMeter.
 * The shot fires on release, or automatically once the timer reaches 0.75 s. Firing force scales
 * linearly between the min and max forces by charge fraction. Each shot clears the stored ball and
 * the timer through ref parameters.
 */
using UnityEngine;


using FullInspector;

public class Cannon : InteractiveElement
{
    private const float MAX_FIRING_TIME = 0.75f;

    [SerializeField]
    private float m_maxFiringForce = 5000f;

    [SerializeField]
    private float m_minFiringForce = 2000f;

    [SerializeField]
    private GameObject m_barrel;

    [SerializeField]
    private GameObject m_muzzle;

    [SerializeField]
    private TriggerVolume m_loadedBallDetector;

    private PowerMeter m_powerMeter;

    private Ball m_bullet;
    private float m_fireTimer;
    private bool m_pressed;

    protected override void Awake()
    {
        base.Awake();

        m_powerMeter = GetComponent<PowerMeter>();

        // The detector reports every physics step a collider stays inside, which keeps m_bullet
        // filled while a ball rests in the barrel.
        m_loadedBallDetector.OnVolumeStay += HandleDetectorStay;
    }

    public override TypeSafe.PrefabResource[] AudioResources() {
        return new[] {
            SRResources.Prefabs.Audio.DynamicSoundGroups.Cannon,
        };
    }

    private void HandleDetectorStay(Collider collider)
    {
        Ball ball = collider.GetComponent<Ball>();

        if (ball != null)
        {
            // The reference stays set until a shot clears it, even if the ball later moves away
            // from the detector.
            m_bullet = ball;
        }
    }

    public override void OnControllingButtonPressed()
    {
        base.OnControllingButtonPressed();

        m_pressed = true;
        // Every press restarts the charge from zero, whether or not a ball is loaded.
        m_fireTimer = 0f;
    }

    public override void OnControllingButtonReleased()
    {
        base.OnControllingButtonReleased();

        m_pressed = false;

        if (m_bullet != null)
        {
            Fire(ref m_bullet, m_muzzle, m_minFiringForce, m_maxFiringForce, ref m_fireTimer, MAX_FIRING_TIME);
        }
        else
        {
            // Releasing with no ball loaded drops the timer, so the meter falls back to empty on
            // the next Update.
            m_fireTimer = 0f;
        }
    }

    protected void Update()
    {
        if (m_pressed)
        {
            m_fireTimer += Time.deltaTime;

            UpdatePowerMeter(m_powerMeter, m_fireTimer, MAX_FIRING_TIME);

            if (m_bullet != null && m_fireTimer >= MAX_FIRING_TIME)
            {
                // Clamps frame overshoot so the force can't exceed the max. A timer of 0.76
                // becomes 0.75, which gives exactly m_maxFiringForce.
                m_fireTimer = MAX_FIRING_TIME;

                Fire(ref m_bullet, m_muzzle, m_minFiringForce, m_maxFiringForce, ref m_fireTimer, MAX_FIRING_TIME);
            }
        }
        else
        {
            // The meter keeps refreshing while idle, so it shows zero after a shot or an empty
            // release.
            UpdatePowerMeter(m_powerMeter, m_fireTimer, MAX_FIRING_TIME);
        }
    }

    private void UpdatePowerMeter(PowerMeter meter, float current, float max)
    {
        if (meter != null)
        {
            meter.Reset(current, max);
        }
    }

    public override void CreateClickableChild()
    {
        // The tap target is built from the barrel's mesh at the barrel's local pose, not from the
        // cannon root.
        CreateClickableChild(m_barrel.GetComponent<MeshFilter>().sharedMesh,
                             m_barrel.transform.localPosition,
                             m_barrel.transform.localRotation,
                             Vector3.one);
    }

    private void Fire(ref Ball bullet, GameObject muzzle, float minForce, float maxForce, ref float time, float maxTime)
    {
        // With the defaults, 0.3 s of charge gives 2000 + 3000 × (0.3 / 0.75) = 3200, and a full
        // 0.75 s gives 5000.
        float firingForce = minForce + (maxForce - minForce) * (time / maxTime);

        Fire(bullet, muzzle, firingForce);

        // Clearing through ref empties the caller's fields, so the same ball can't be fired twice
        // and the next charge starts at zero.
        bullet = null;
        time = 0f;
    }

    private void Fire(Ball bullet, GameObject muzzle, float firingForce)
    {
        Rigidbody body = bullet.GetComponent<Rigidbody>();

        // The ball is teleported to the muzzle and its linear and angular velocity are zeroed, so
        // shot strength doesn't depend on how the ball arrived.
        bullet.transform.position = muzzle.transform.position;

        body.velocity = Vector3.zero;
        body.angularVelocity = Vector3.zero;

        // Acceleration mode ignores mass and is applied for one physics step. With a 0.02 s step,
        // a force of 5000 adds 100 m/s along the muzzle's forward axis.
        body.AddForce(muzzle.transform.forward * firingForce, ForceMode.Acceleration);

        DarkTonic.MasterAudio.MasterAudio.PlaySound("Cannon");
    }
}
