using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads level scenes by name or by build index.
/// </summary>
public class LoadingController : MonoBehaviour
{
	public void Load(string sceneName)
	{
		SceneManager.LoadScene(sceneName);
	}

	public void Load(int sceneIndex)
	{
		SceneManager.LoadScene(sceneIndex);
	}
}
