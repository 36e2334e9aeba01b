// Stand-in for UnityEngine.UI's Selectable, Button, Toggle, ToggleGroup, Slider, Scrollbar and ScrollRect (values and events; no input module).
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        /// <summary>
        /// No member here sets it; Unity's Selectable exposes it through the interactable property.
        /// </summary>
        private bool m_Interactable = true;

        // Interactable, and so is every CanvasGroup up the hierarchy (up to one that ignores its parents).
        public virtual bool IsInteractable()
        {
            if (!m_Interactable)
            {
                return false;
            }
            for (Transform t = transform; t != null; t = t.parent)
            {
                foreach (CanvasGroup group in t.GetComponents<CanvasGroup>())
                {
                    if (group.enabled && !group.interactable)
                    {
                        return false;
                    }
                    if (group.enabled && group.ignoreParentGroups)
                    {
                        return true;
                    }
                }
            }
            return true;
        }
    }

    public class Button : Selectable
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return m_OnClick; }
            set { m_OnClick = value; }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable())
            {
                m_OnClick.Invoke();
            }
        }
    }

    public class Toggle : Selectable
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        private bool m_IsOn;

        public Graphic graphic;
        public ToggleGroup group;
        public ToggleEvent onValueChanged = new ToggleEvent();

        // Setting a new value tells the group (which turns the others off) and invokes onValueChanged.
        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                // Switching off the group's last toggle returns here with no callback; Unity's
                // Toggle sets it back on and still invokes onValueChanged with true.
                if (m_IsOn == value || (!value && group != null && !group.allowSwitchOff && !group.AnyOtherToggleOn(this)))
                {
                    return;
                }
                m_IsOn = value;
                if (value && group != null)
                {
                    group.NotifyToggleOn(this);
                }
                if (graphic != null)
                {
                    // The mark is shown or hidden at once here; Unity cross-fades its alpha unless
                    // toggleTransition is None.
                    graphic.canvasRenderer.SetAlpha(value ? 1f : 0f);
                }
                onValueChanged.Invoke(value);
            }
        }
    }

    // Its toggles are the active toggles in the scene whose group is this one.
    public class ToggleGroup : UIBehaviour
    {
        public bool allowSwitchOff;

        public void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle other in FindObjectsOfType<Toggle>())
            {
                if (other != toggle && other.group == this && other.isOn)
                {
                    other.isOn = false;
                }
            }
        }

        internal bool AnyOtherToggleOn(Toggle toggle)
        {
            foreach (Toggle other in FindObjectsOfType<Toggle>())
            {
                if (other != toggle && other.group == this && other.isOn)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public class Slider : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }
    }

    public class Scrollbar : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }
    }

    public class ScrollRect : UIBehaviour
    {
        /// <summary>
        /// Unity also has Clamped.
        /// </summary>
        public enum MovementType { Unrestricted, Elastic }
        public enum ScrollbarVisibility { Permanent, AutoHide, AutoHideAndExpandViewport }
    }
}
