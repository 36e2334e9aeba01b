using UnityEngine;

/// <summary>
/// One tutorial step shown by Tutorials over the start of a level.
/// </summary>
public abstract class Tutorial : MonoBehaviour
{
	/// <summary>
	/// Called once by Tutorials before the tutorial is first shown.
	/// </summary>
	public virtual void Initialise()
	{
	}

	public abstract void Show(LevelCameras cameras);

	public abstract void Hide();

	/// <summary>
	/// Polled by Tutorials while the tutorial shows; true once the player is done with it.
	/// </summary>
	public abstract bool IsComplete();
}
