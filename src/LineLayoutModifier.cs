using FullSerializer;
using FullInspector;
using UnityEngine;

/// <summary>
/// Modifies the layout of a UI element based upon the device aspect
/// </summary>
[ExecuteInEditMode]
public class LineLayoutModifier : LayoutModifier
{
    /// <summary>
    /// The line width to apply when using an iPad aspect ratio
    /// </summary>
    [SerializeField]
    private float m_modifiedLineWidth;

    /// <summary>
    /// The line width to apply when using the default aspect ratio
    /// </summary>
    private float m_defaultLineWidth;

    /// <summary>
    /// Initialisation
    /// </summary>
    protected void Awake()
    {
        // Must be read before base.Awake, which applies the aspect layout and may already
        // overwrite the width.
        m_defaultLineWidth = gameObject.GetComponent<Scripts.Core.Tools.UIShapes.UILine>().Width;

        base.Awake();
    }

    /// <summary>
    /// Reset the data to defaults
    /// </summary>
    protected override void Reset()
    {
        // Subclass value is reset first, then the base resets scale and anchor.
        m_modifiedLineWidth = m_defaultLineWidth;
        base.Reset();
    }

    /// <summary>
    /// Configure for the iPad aspect
    /// </summary>
    protected override void ConfigureForIPad()
    {
        // Needs a UILine on the same object; without one GetComponent returns null and this
        // throws.
        gameObject.GetComponent<Scripts.Core.Tools.UIShapes.UILine>().Width = m_modifiedLineWidth;
        base.ConfigureForIPad();
    }

    /// <summary>
    /// Configure for the default aspect
    /// </summary>
    protected override void ConfigureForDefault()
    {
        gameObject.GetComponent<Scripts.Core.Tools.UIShapes.UILine>().Width = m_defaultLineWidth;
        base.ConfigureForDefault();
    }
}
