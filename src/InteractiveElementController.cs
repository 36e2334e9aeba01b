/*
 * Dispatches the two coloured buttons to the registered elements and handles tap-to-toggle. It
 * keeps one pressed flag per colour. Pressed and Released forward only to elements of that colour.
 * A tap raycasts against the Clickable layer, swaps that element's colour, and presses or releases
 * it to match the new colour's button. Input starts locked, countdown start unlocks it, and pause,
 * level end and reset lock it. Unpause, level end and reset release every button.
 */
using UnityEngine;
using System.Collections.Generic;

public class InteractiveElementController : MonoBehaviour
{
    private bool[] m_pressed = new bool[(int)InteractiveElement.InteractiveElementType.NumTypes];
    private List<InteractiveElement> m_elements = new List<InteractiveElement>();
    /// <summary>
    /// Input starts locked, so nothing responds until the countdown starts.
    /// </summary>
    private bool m_inputLocked = true;

    public bool InputLocked {
        get {
            return m_inputLocked;
        }

        set {
            m_inputLocked = value;
        }
    }

    protected void Awake()
    {
        for (int i = 0; i < (int)InteractiveElement.InteractiveElementType.NumTypes; ++i)
        {
            m_pressed[i] = false;
        }

        Level.OnCountdownStart += HandleOnCountdownStart;
        Level.OnLevelEnd += HandleLevelEnd;
        Level.OnLevelReset += HandleLevelReset;

        // These are static events, so OnDestroy must remove every handler.
        PauseScreen.OnPauseToggled += OnPauseToggled;
    }

    protected void OnDestroy()
    {
        Level.OnCountdownStart -= HandleOnCountdownStart;
        Level.OnLevelEnd -= HandleLevelEnd;
        Level.OnLevelReset -= HandleLevelReset;

        PauseScreen.OnPauseToggled -= OnPauseToggled;
    }

    private void OnPauseToggled(bool paused)
    {
        if (paused)
        {
            m_inputLocked = true;
        } else
        {
            m_inputLocked = false;
            // Unpausing releases every element, so a button held through the pause no longer
            // counts as pressed.
            ReleaseAllButtons();
        }
    }

    void HandleLevelReset (Level level)
    {
        m_inputLocked = true;
        ReleaseAllButtons();
        ResetElementColours();

        // The per-element reset runs after buttons are released and colours restored.
        foreach (InteractiveElement element in m_elements)
        {
            element.OnForceReset();
        }
    }

    void ResetElementColours()
    {
        foreach (InteractiveElement element in m_elements)
        {
            element.ResetElementType();
        }
    }

    private void HandleOnCountdownStart (Level level)
    {
        m_inputLocked = false;
    }

    private void HandleLevelEnd (Level level)
    {
        m_inputLocked = true;
        ReleaseAllButtons();
    }

    public void Register(InteractiveElement element)
    {
        m_elements.Add(element);
    }

    public void UnRegister(InteractiveElement element)
    {
        m_elements.Remove(element);
    }

    public void Pressed(InteractiveElement.InteractiveElementType type)
    {
        if (!m_inputLocked)
        {
            // While locked, the press is dropped completely and the flag isn't recorded.
            m_pressed[(int)type] = true;

            foreach (InteractiveElement element in m_elements)
            {
                // Elements of the other colour are untouched.
                if (element.ElementType == type)
                {
                    element.OnControllingButtonPressed();
                }
            }
        }
    }

    public void Released(InteractiveElement.InteractiveElementType type)
    {
        if (!m_inputLocked)
        {
            // Releases are also dropped while locked, which is why every locking path also calls
            // ReleaseAllButtons.
            m_pressed[(int)type] = false;

            foreach (InteractiveElement element in m_elements)
            {
                if (element.ElementType == type)
                {
                    element.OnControllingButtonReleased();
                }
            }
        }
    }

    void ReleaseAllButtons()
    {
        for (int i = 0; i < (int)InteractiveElement.InteractiveElementType.NumTypes; ++i)
        {
            m_pressed[i] = false;
        }

        foreach (InteractiveElement element in m_elements)
        {
            // Only elements whose Activated is currently true get a release call.
            if (element.Activated)
            {
                element.OnControllingButtonReleased();
            }
        }
    }

    protected void Update()
    {
        UpdateElementToggling();
    }

    private void UpdateElementToggling()
    {
        if (!m_inputLocked)
        {
            foreach (Touch touch in Input.touches)
            {
                // Only the first frame of a touch counts, so a finger held down toggles once.
                if (touch.phase == TouchPhase.Began)
                {
                    ToggleElementTypeOfElementAtPosition(touch.position);
                }
            }
        }
    }

    protected void ToggleElementTypeOfElementAtPosition(Vector2 pixelPosition)
    {
        RaycastHit hit;
        var ray = Camera.main.ScreenPointToRay(new Vector3(pixelPosition.x, pixelPosition.y, 0));
        // The ray reaches 1000 units and the mask keeps only the Clickable layer bit.
        bool validHit = Physics.Raycast(ray, out hit, 1000, 1 << SRLayers.Clickable.index);

        if (validHit)
        {
            ClickableElement clickable = hit.collider.gameObject.GetComponent<ClickableElement>();
            // The hit collider is expected to carry a ClickableElement, as CreateClickable adds.
            ToggleTypeOfElement(clickable.Element);
        }
    }

    protected void ToggleTypeOfElement(InteractiveElement element)
    {
        InteractiveElement.InteractiveElementType currentType = element.ElementType;

        element.ToggleElementType();

        InteractiveElement.InteractiveElementType nextType = element.ElementType;

        // If the output had been pressed and isn't any more, then release
        if (m_pressed[(int)currentType] && !m_pressed[(int)nextType])
        {
            element.OnControllingButtonReleased();
        }
        // If the input is now pressed and it wasn't before, then press the latest output
        else if (!m_pressed[(int)currentType] && m_pressed[(int)nextType])
        {
            element.OnControllingButtonPressed();
        }
    }
}
