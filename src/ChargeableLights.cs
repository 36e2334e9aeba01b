/// <summary>
/// Tracks a charge from 0 to 1 and shows it as a bar of lights. Each frame the charge drains if
/// UseCharge was called since the last Update, and refills otherwise. A user must therefore call
/// UseCharge every frame to keep draining.
/// </summary>
public class ChargeableLights : UnityEngine.MonoBehaviour, IChargeable
{
    [UnityEngine.SerializeField]
    private System.Collections.Generic.List<UnityEngine.MeshRenderer> m_lightMeshes = new System.Collections.Generic.List<UnityEngine.MeshRenderer>();
    [UnityEngine.SerializeField]
    private UnityEngine.Material m_onMaterial;
    [UnityEngine.SerializeField]
    private UnityEngine.Material m_offMaterial;
    [UnityEngine.SerializeField]
    private float m_timeToChargeUp = 1.0f;
    [UnityEngine.SerializeField]
    private float m_timeToUseCharge = 3.0f;

    private float m_chargeLeft = 1.0f;
    private bool m_chargeUsedSinceLastUpdate = false;

    public bool IsEmpty
    {
        get
        {
            return m_chargeLeft <= 0.0f;
        }
    }

    public void Reset()
    {
        m_chargeLeft = 1.0f;
    }

    public void UseCharge()
    {
        m_chargeUsedSinceLastUpdate = true;
    }

    protected void Update()
    {
        if(m_chargeUsedSinceLastUpdate)
        {
            // With the default of 3 s, a full charge drains in three seconds of use; the clamp
            // stops at exactly zero, which is what IsEmpty tests.
            m_chargeLeft = UnityEngine.Mathf.Max(m_chargeLeft - UnityEngine.Time.deltaTime / m_timeToUseCharge, 0.0f);
        }
        else
        {
            // With the default of 1 s, an empty charge refills in one second.
            m_chargeLeft = UnityEngine.Mathf.Min(m_chargeLeft + UnityEngine.Time.deltaTime / m_timeToChargeUp, 1.0f);
        }

        RefreshLights(m_chargeLeft);

        m_chargeUsedSinceLastUpdate = false;
    }

    private void RefreshLights(float charge)
    {
        // For example, 5 lights at charge 0.59 light floor(2.95) = 2.
        int numLightsOn = UnityEngine.Mathf.FloorToInt(charge * m_lightMeshes.Count);

        for(int i = 0; i < m_lightMeshes.Count; ++i)
        {
            m_lightMeshes[i].sharedMaterial = i < numLightsOn ? m_onMaterial : m_offMaterial;
        }
    }
}
