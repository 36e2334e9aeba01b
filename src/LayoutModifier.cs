using FullSerializer;
using FullInspector;
using UnityEngine;

/// <summary>
/// Modifies the layout of a UI element based upon the device aspect
/// </summary>
[ExecuteInEditMode]
public class LayoutModifier : MonoBehaviour, ISerializationCallbackReceiver
{
    /// <summary>
    /// Whether we've been initialised or not
    /// </summary>
    private bool m_initialised;

    /// <summary>
    /// The scale to apply to the element when using an iPad aspect ratio
    /// </summary>
    [SerializeField]
    private Vector2 m_modifiedScale = Vector2.one;

    /// <summary>
    /// The anchor to apply to the element when using an iPad aspect ratio
    /// </summary>
    [SerializeField]
    private Vector2 m_modifedAnchor = Vector2.zero;

    /// <summary>
    /// The default scale of the element
    /// </summary>
    private Vector2 m_defaultScale = Vector2.one;

    /// <summary>
    /// The default anchor of the element
    /// </summary>
    private Vector2 m_defaultAnchor = Vector2.zero;

    /// <summary>
    /// Initialisation
    /// </summary>
    protected void Awake()
    {
        // The defaults are taken from the scene values in Awake, before any aspect change, so they
        // must be read before ConfigureForCurrentAspect runs.
        m_defaultScale = GetComponent<RectTransform>().localScale;
        m_defaultAnchor = GetComponent<RectTransform>().anchoredPosition;

        // Runs in edit mode too because of ExecuteInEditMode, so the editor shows the layout for
        // the current aspect.
        ConfigureForCurrentAspect();

        m_initialised = true;
    }

    /// <summary>
    /// Configure for the iPad aspect
    /// </summary>
    protected virtual void ConfigureForIPad()
    {
        GetComponent<RectTransform>().localScale = m_modifiedScale;
        GetComponent<RectTransform>().anchoredPosition = m_modifedAnchor;
    }

    /// <summary>
    /// Configure for the default aspect
    /// </summary>
    protected virtual void ConfigureForDefault()
    {
        GetComponent<RectTransform>().localScale = m_defaultScale;
        GetComponent<RectTransform>().anchoredPosition = m_defaultAnchor;
    }

    /// <summary>
    /// Configure the element based upon the current device aspect
    /// </summary>
    private void ConfigureForCurrentAspect()
    {
        if (EquivalentDevice.DeviceHasIPadAspect())
        {
            ConfigureForIPad();
        }
        else
        {
            ConfigureForDefault();
        }
    }

    /// <summary>
    /// Reset the data
    /// </summary>
    [InspectorButton]
    protected virtual void Reset()
    {
        // Copies the defaults captured in Awake; before Awake has run these are Vector2.one and
        // Vector2.zero.
        m_modifiedScale = m_defaultScale;
        m_modifedAnchor = m_defaultAnchor;
    }
    
    /// <summary>
    /// Prepare the object for serialization
    /// </summary>
    public void OnBeforeSerialize()
    {
    }

    /// <summary>
    /// Handle deserialization
    /// </summary>
    public void OnAfterDeserialize()
    {
    }

    /// <summary>
    /// Update the element
    /// </summary>
    protected void Update()
    {
    }
}
