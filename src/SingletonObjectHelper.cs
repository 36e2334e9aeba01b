using UnityEngine;

public static class SingletonObjectHelper
{
	/// <summary>
	/// Creates a new object of the given name holding a T, kept across scene loads.
	/// </summary>
	public static T CreateSingletonObject<T>(string name) where T : Component
	{
		GameObject singletonObject = new GameObject(name);
		Object.DontDestroyOnLoad(singletonObject);

		return singletonObject.AddComponent<T>();
	}
}
