using System;
using FullInspector;
using UnityEngine;

/// <summary>
/// Per-scene definition: the scene to load, its time limit, the time left needed for each medal
/// and the level's nickname.
/// </summary>
public class SceneData : BaseScriptableObject
{
	/// <summary>
	/// Names the Unity scene that holds the level.
	/// </summary>
	[Serializable]
	public class SceneReference
	{
		[SerializeField]
		private string m_name = string.Empty;

		public string Name { get { return m_name; } }
	}

	[SerializeField]
	private SceneReference m_scene = new SceneReference();
	[SerializeField]
	private float m_timeLimit = 60f;
	[SerializeField]
	private float m_goldTimeLimit = 30f;
	[SerializeField]
	private float m_silverTimeLimit = 20f;
	[SerializeField]
	private float m_bronzeTimeLimit = 10f;
	[SerializeField]
	private string m_nickName = string.Empty;

	public SceneReference Scene { get { return m_scene; } }

	public float TimeLimit { get { return m_timeLimit; } }

	public float GoldTimeLimit { get { return m_goldTimeLimit; } }

	public float SilverTimeLimit { get { return m_silverTimeLimit; } }

	public float BronzeTimeLimit { get { return m_bronzeTimeLimit; } }

	public string NickName { get { return m_nickName; } }
}
