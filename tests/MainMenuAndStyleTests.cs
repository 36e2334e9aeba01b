/*
 * Builds a main menu screen and a gradient effect directly on new GameObjects and checks what they
 * do. The menu test boots first so its level-loading call has a game to work on, then times the
 * scene switch around the fade. The gradient test hands a three-vertex mesh to ModifyMesh and
 * reads back the colours it set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The main menu screen and the UI style effects.
/// </summary>
public class MainMenuAndStyleTests
{
	[Fact]
	public void MainMenuLoadsTheSceneByIndexAfterTheFadeAndItPlays()
	{
		Harness.Fresh();
		GameController game = Program.Boot();
		Harness.Run(6f);
		// With the tutorial done, the level plays without waiting for a tutorial tap.
		game.GameData.TutorialData.CompleteTutorial();
		MainMenuScreen menu = new GameObject("MainMenu").AddComponent<MainMenuScreen>();

		// The scene is not yet A_01 half a second after the call but is a second later.
		menu.LoadLevel(0);
		Harness.Run(0.5f);
		Assert.NotEqual("A_01", SceneManager.GetActiveScene().name);
		Harness.Run(1f);
		Assert.Equal("A_01", SceneManager.GetActiveScene().name);

		// With no level data chosen the level fades the UI back in and plays its own data.
		Harness.Run(4.5f);
		Assert.True(game.CurrentLevel.Running);
		Assert.False(game.UIController.FadePanelIsVisible());
	}

	[Fact]
	public void GradientColoursVerticesByHeight()
	{
		Harness.Fresh();
		TorneVo.UIStyles.Gradient gradient = new GameObject("Title", typeof(RectTransform)).AddComponent<TorneVo.UIStyles.Gradient>();
		gradient.topColor = Color.white;
		gradient.bottomColor = Color.black;

		VertexHelper mesh = new VertexHelper();
		// Added lowest, highest, then middle, so indices 0, 1 and 2 hold those heights.
		foreach (float y in new[] { -50f, 50f, 0f })
		{
			UIVertex vertex = UIVertex.simpleVert;
			vertex.position = new Vector3(0f, y, 0f);
			mesh.AddVert(vertex);
		}
		mesh.AddTriangle(0, 1, 2);
		gradient.ModifyMesh(mesh);

		UIVertex lowest = new UIVertex(), highest = new UIVertex(), middle = new UIVertex();
		mesh.PopulateUIVertex(ref lowest, 0);
		mesh.PopulateUIVertex(ref highest, 1);
		mesh.PopulateUIVertex(ref middle, 2);
		Assert.Equal(new Color32(0, 0, 0, 255), lowest.color);
		Assert.Equal(new Color32(255, 255, 255, 255), highest.color);
		// Halfway between 0 and 255 is 127.5, so either rounding passes.
		Assert.InRange(middle.color.r, (byte)127, (byte)128);
	}
}
