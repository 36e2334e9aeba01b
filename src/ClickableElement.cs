using UnityEngine;

/// <summary>
/// Sits on the trigger box an InteractiveElement creates on the Clickable layer, so a tap that
/// hits the box can find the element to toggle.
/// </summary>
public class ClickableElement : MonoBehaviour
{
	private InteractiveElement m_element;

	public InteractiveElement Element
	{
		get { return m_element; }
		set { m_element = value; }
	}
}
