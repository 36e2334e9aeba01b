using FullSerializer;
using FullInspector;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Modifies the layout of a UI Text element based upon the device aspect
/// </summary>
[ExecuteInEditMode]
public class TextLayoutModifier : LayoutModifier
{
    /// <summary>
    /// The cached default size
    /// </summary>
    private int m_defaultFontSize;

    /// <summary>
    /// The size to apply to the element when using an iPad aspect ratio
    /// </summary>
    [SerializeField]
    private int m_modifiedFontSize = 22;

    /// <summary>
    /// Initialisation
    /// </summary>
    protected void Awake()
    {
        // Captured before base.Awake, which may already apply the iPad font size.
        m_defaultFontSize = gameObject.GetComponent<Text>().fontSize;

        base.Awake();
    }

    /// <summary>
    /// Reset the data to defaults
    /// </summary>
    protected override void Reset()
    {
        m_modifiedFontSize = m_defaultFontSize;
        base.Reset();
    }

    /// <summary>
    /// Configure for the iPad aspect
    /// </summary>
    protected override void ConfigureForIPad()
    {
        // Requires a Text component on this object.
        gameObject.GetComponent<Text>().fontSize = m_modifiedFontSize;
        base.ConfigureForIPad();
    }

    /// <summary>
    /// Configure for the default aspect
    /// </summary>
    protected override void ConfigureForDefault()
    {
        gameObject.GetComponent<Text>().fontSize = m_defaultFontSize;
        base.ConfigureForDefault();
    }
}
