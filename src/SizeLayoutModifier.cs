using FullSerializer;
using FullInspector;
using UnityEngine;

/// <summary>
/// Modifies the layout of a UI element based upon the device aspect
/// </summary>
[ExecuteInEditMode]
public class SizeLayoutModifier : LayoutModifier
{
    /// <summary>
    /// The size to apply to the element when using an iPad aspect ratio
    /// </summary>
    [SerializeField]
    private Vector2 m_modifiedSize = Vector2.zero;

    /// <summary>
    /// The default size of the element
    /// </summary>
    private Vector2 m_defaultSize = Vector2.zero;

    /// <summary>
    /// Initialisation
    /// </summary>
    protected void Awake()
    {
        // Read before base.Awake because the aspect configuration called from there may replace
        // sizeDelta.
        m_defaultSize = gameObject.GetComponent<RectTransform>().sizeDelta;

        base.Awake();
    }

    /// <summary>
    /// Reset the data to defaults
    /// </summary>
    protected override void Reset()
    {
        m_modifiedSize = m_defaultSize;
        base.Reset();
    }

    /// <summary>
    /// Configure for the iPad aspect
    /// </summary>
    protected override void ConfigureForIPad()
    {
        // Size is set before the base applies scale and anchor; the two do not depend on each
        // other.
        gameObject.GetComponent<RectTransform>().sizeDelta = m_modifiedSize;
        base.ConfigureForIPad();
    }

    /// <summary>
    /// Configure for the default aspect
    /// </summary>
    protected override void ConfigureForDefault()
    {
        gameObject.GetComponent<RectTransform>().sizeDelta = m_defaultSize;
        base.ConfigureForDefault();
    }
}
