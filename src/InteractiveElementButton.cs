using System;
using UnityEngine;

/// <summary>
/// A UI button used to notify the Interactive Element controller of press and drag
/// </summary>
public class InteractiveElementButton : MonoBehaviour
{
    public event Action OnDownNotify;

    /// <summary>
    /// The element type this button controls
    /// </summary>
    [SerializeField]
    private InteractiveElement.InteractiveElementType m_elementType;

    /// <summary>
    /// On down
    /// </summary>
    public void OnDown()
    {
        // Presses on an inactive or disabled button are ignored, so a hidden control cannot drive
        // the element.
        if(isActiveAndEnabled)
        {
            GameController.Instance.InteractiveElementController.Pressed(m_elementType);

            if(OnDownNotify != null)
            {
                OnDownNotify();
            }
        }
    }

    /// <summary>
    /// On Up
    /// </summary>
    public void OnUp()
    {
        // Release is also skipped while inactive, so an element pressed before the button was
        // hidden gets no release from here.
        if(isActiveAndEnabled)
        {
            GameController.Instance.InteractiveElementController.Released(m_elementType);
        }
    }

    /// <summary>
    /// Update
    /// </summary>
    protected void Update()
    {
        // Keyboard mapping is crossed: the Blue element answers the right arrow key and every
        // other type the left arrow key.
        KeyCode key = m_elementType == InteractiveElement.InteractiveElementType.Blue ? KeyCode.RightArrow : KeyCode.LeftArrow;
        if (Input.GetKeyDown(key))
        {
            OnDown();
        }

        if(Input.GetKeyUp(key))
        {
            OnUp();
        }
    }
}
