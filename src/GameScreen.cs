using UnityEngine;

/// <summary>
/// Base of the UI screens that UIController switches between. UIController activates a screen
/// before calling Show, and Hide deactivates it, so a screen is current while it is active in the
/// hierarchy.
/// </summary>
public class GameScreen : MonoBehaviour
{
	/// <summary>
	/// Called each time the screen becomes the current screen, after it has been activated.
	/// </summary>
	public virtual void Show()
	{
	}

	public virtual void Hide()
	{
		gameObject.SetActive(false);
	}
}
