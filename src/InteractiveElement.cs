/*
 * Serves as the base for tappable elements, each coloured Blue or Red and driven by that colour's
 * button. Awake records the starting colour so ResetElementType can restore it. Start registers
 * with the controller and builds a trigger box child on the Clickable layer whose ClickableElement
 * points back here, letting taps find the element. Setting ElementType, or Activated when
 * m_useActivatedMaterial is set, reapplies materials through the cache. The button callbacks set
 * Activated, and subclasses override them and call base to keep that.
 */
using UnityEngine;

using FullInspector;

public abstract class InteractiveElement : BaseBehavior
{
    // Elements get bigger if this less than the click target size
    private const float MIN_CLICKABLE_DIMENSION = 1.5f;
    /// <summary>
    /// The box built from the mesh bounds is enlarged by 25% in each axis.
    /// </summary>
    private const float CLICKABLE_SCALE = 1.25f;

    public enum InteractionType
    {
        Press,
        Hold,
    }

    public enum InteractiveElementType
    {
        Blue = 0,
        Red,

        NumTypes
    }

    [SerializeField]
    private InteractiveElementType m_elementType;

    public InteractiveElementType ElementType
    {
        get
        {
            return m_elementType;
        }

        set
        {
            m_elementType = value;
            // The element is recoloured on every assignment, even when the value doesn't change.
            OnElementTypeChanged();
        }
    }

    [SerializeField]
    protected bool m_useActivatedMaterial;

    public bool Activated
    {
        get
        {
            return m_activated;
        }

        set
        {
            m_activated = value;
            // Without m_useActivatedMaterial the flag is only stored and the colour stays the
            // same.
            if (m_useActivatedMaterial)
            {
                OnElementTypeChanged();
            }
        }
    }

    public void ToggleElementType()
    {
        // Any type other than Blue becomes Blue, so the toggle swaps only between the two colours.
        ElementType = (ElementType == InteractiveElementType.Blue ? InteractiveElementType.Red : InteractiveElementType.Blue);
    }

    public void ResetElementType()
    {
        ElementType = m_resetElementType;
    }

    private InteractiveElementController m_controller;

    private CustomInteractiveElementColourChange m_renderersToColour;

    private InteractiveElementType m_resetElementType;
    protected bool m_activated;

    public abstract TypeSafe.PrefabResource[] AudioResources();

    protected override void Awake() {
        base.Awake();

        // The serialized colour is snapshotted before any runtime toggling, so a level reset can
        // restore it.
        m_resetElementType = m_elementType;
        m_renderersToColour = GetComponent<CustomInteractiveElementColourChange>();
    }

    protected void Start()
    {
        m_controller = GameController.Instance.InteractiveElementController;
        m_controller.Register(this);

        // The call is virtual so subclasses such as Cannon and Fan can build the box from a child
        // mesh.
        CreateClickableChild();
    }

    protected virtual void OnDestroy()
    {
        // m_controller is still null when the element is destroyed before its Start.
        if (m_controller != null)
        {
            m_controller.UnRegister(this);
        }
    }

    protected void CreateClickableChild(Mesh sourceMesh, Vector3 pos, Quaternion rot, Vector3 scale)
    {
        CreateClickable(sourceMesh, gameObject, pos, rot, scale);
    }

    protected void CreateClickable(Mesh sourceMesh, GameObject parent, Vector3 pos, Quaternion rot, Vector3 scale)
    {
        GameObject clickable = new GameObject(gameObject.name + " ClickCollider");
        clickable.ParentTo(parent);

        clickable.transform.localPosition = pos;
        clickable.transform.localRotation = rot;
        clickable.transform.localScale = scale;

        // The layer must match the mask the controller raycasts against, or taps won't find the
        // element.
        clickable.layer = SRLayers.Clickable;

        BoxCollider box = clickable.AddComponent<BoxCollider>();
        // The box is a trigger so it never physically collides with the ball.
        box.isTrigger = true;

        sourceMesh.ConfigureBoxColliderToContain(box);
        box.size *= CLICKABLE_SCALE;
        // Example with mesh bounds (1, 0.4, 1) and a scale of 1: enlarging gives (1.25, 0.5,
        // 1.25), then every axis under 1.5 is raised, giving (1.5, 1.5, 1.5).
        EnsureMinColliderDimension(box, MIN_CLICKABLE_DIMENSION, clickable.transform.lossyScale);

        ClickableElement element = clickable.AddComponent<ClickableElement>();
        element.Element = this;
    }

    private void EnsureMinColliderDimension(BoxCollider collider, float minSize, Vector3 scale)
    {
        // Each side is divided by the world scale so its world-space size reaches minSize. A y
        // scale of 2 turns a too-small side into 1.5 / 2 = 0.75 local.
        float xSize = (collider.size.x * scale.x < minSize) ? minSize / scale.x : collider.size.x;
        float ySize = (collider.size.y * scale.y < minSize) ? minSize / scale.y : collider.size.y;
        float zSize = (collider.size.z * scale.z < minSize) ? minSize / scale.z : collider.size.z;

        collider.size = new Vector3(xSize, ySize, zSize);
    }

    protected void CreateClickableChild(Mesh sourceMesh, Transform t)
    {
        CreateClickableChild(sourceMesh, t.localPosition, t.localRotation, t.localScale);
    }

    protected override void OnValidate()
    {
        base.OnValidate();

        OnElementTypeChanged();
    }

    protected virtual void OnElementTypeChanged()
    {
        CustomInteractiveElementColourChange customColour = m_renderersToColour;

        // In the editor, OnValidate can run before Awake has cached the component, so it is looked
        // up directly here.
        if (Application.isEditor)
        {
            customColour = gameObject.GetComponent<CustomInteractiveElementColourChange>();
        }

        // Without the colour component, only this object's own renderer is changed, because
        // includeChildren is false.
        if (customColour == null)
        {
            // Change the colour of all the materials in this object
            InteractiveElementMaterialCache.ApplyMaterial(gameObject, ElementType, false, m_useActivatedMaterial && m_activated);
        }
        else
        {
            // Change the colour of all the materials in this object + children
            foreach (MeshRenderer element in customColour.RenderersToColour)
            {
                // Each listed renderer gets the activated variant only when m_useActivatedMaterial
                // and m_activated are both true.
                InteractiveElementMaterialCache.ApplyMaterial(element.gameObject, ElementType, false, m_useActivatedMaterial && m_activated);
            }
        }
    }

    public virtual void OnControllingButtonPressed()
    {
        OnControllingButtonToggled(true);
    }

    public virtual void OnControllingButtonReleased()
    {
        OnControllingButtonToggled(false);
    }

    /// <summary>
    /// The controller calls this on every level reset, after it releases buttons and restores
    /// colours. By default it does nothing.
    /// </summary>
    public virtual void OnForceReset()
    {

    }

    void OnControllingButtonToggled(bool active)
    {
        Activated = active;
    }

    public virtual void CreateClickableChild()
    {
        // Static objects take the tap-target shape from their MeshCollider's mesh instead of their
        // MeshFilter's.
        if (!gameObject.isStatic)
        {
            CreateClickableChild(GetComponent<MeshFilter>().sharedMesh, Vector3.zero, Quaternion.identity, Vector3.one);
        }
        else
        {
            var meshCollider = gameObject.GetComponent<MeshCollider>();
            CreateClickableChild(meshCollider.sharedMesh, Vector3.zero, Quaternion.identity, Vector3.one);
        }
    }
}
