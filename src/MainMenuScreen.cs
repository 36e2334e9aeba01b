/*
 * Fades the UI up over one second when shown, and hands the scene index to the loading controller
 * only after a one-second fade-down.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuScreen : GameScreen
{
	public override void Show()
	{
		GameController.Instance.UIController.FadeUpUI(null, 1f);
	}

	public void LoadLevel(int sceneIndex)
	{
		GameController.Instance.UIController.FadeDownUI(
			() =>
			{
				GameController.Instance.LoadingController.Load(sceneIndex);
			}, 1f);
	}
}
