/// <summary>
/// Shows the same kind of charge bar as ChargeableLights, with the on colour taken from the
/// InteractiveElement on the same object. Calling UseCharge each frame drains the charge over
/// m_timeToUseCharge seconds. Without it, the charge refills over m_timeToChargeUp seconds, clamped
/// to 0..1.
/// </summary>
public class ChargeableRedBlueLights : UnityEngine.MonoBehaviour, IChargeable
{
    [UnityEngine.SerializeField]
    private System.Collections.Generic.List<UnityEngine.MeshRenderer> m_lightMeshes = new System.Collections.Generic.List<UnityEngine.MeshRenderer>();
    [UnityEngine.SerializeField]
    private UnityEngine.Material m_onRedMaterial;
    [UnityEngine.SerializeField]
    private UnityEngine.Material m_onBlueMaterial;
    [UnityEngine.SerializeField]
    private UnityEngine.Material m_offMaterial;
    [UnityEngine.SerializeField]
    private float m_timeToChargeUp = 1.0f;
    [UnityEngine.SerializeField]
    private float m_timeToUseCharge = 3.0f;

    private InteractiveElement m_interactiveElement;
    private float m_chargeLeft = 1.0f;
    private bool m_chargeUsedSinceLastUpdate = false;

    protected void Awake()
    {
        // Required: RefreshLights reads this every frame.
        m_interactiveElement = GetComponent<InteractiveElement>();
    }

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
            m_chargeLeft = UnityEngine.Mathf.Max(m_chargeLeft - UnityEngine.Time.deltaTime / m_timeToUseCharge, 0.0f);
        }
        else
        {
            m_chargeLeft = UnityEngine.Mathf.Min(m_chargeLeft + UnityEngine.Time.deltaTime / m_timeToChargeUp, 1.0f);
        }
        
        RefreshLights(m_chargeLeft);

        // Cleared after use, so a UseCharge made after this Update within a frame counts towards
        // the next frame.
        m_chargeUsedSinceLastUpdate = false;
    }

    private void RefreshLights(float charge)
    {
        // Blue shows blue, every other type shows red, read again each frame so a type change
        // shows at once.
        UnityEngine.Material onMaterial = m_interactiveElement.ElementType == InteractiveElement.InteractiveElementType.Blue ? m_onBlueMaterial : m_onRedMaterial;

        // For example, 4 lights at charge 0.3 light floor(1.2) = 1.
        int numLightsOn = UnityEngine.Mathf.FloorToInt(charge * m_lightMeshes.Count);

        for(int i = 0; i < m_lightMeshes.Count; ++i)
        {
            m_lightMeshes[i].sharedMaterial = i < numLightsOn ? onMaterial : m_offMaterial;
        }
    }
}
