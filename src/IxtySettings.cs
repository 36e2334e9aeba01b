/*
 * Unity component holding the Ixty keys, endpoint and two flags.
 */
using System;

using UnityEngine;

[Serializable]
public class IxtySettings : MonoBehaviour
{

	public string apiKey;
	public string secretKey;
	public string endpoint;
	public bool isDebug;
	/// <summary>
	/// Starts true unless changed on the component.
	/// </summary>
	public bool preserveAcrossScenes = true;
	
	/// <summary>
	/// Masks the secret key and prints every other field as is.
	/// </summary>
	public override string ToString ()
	{
		return "IxtySettings[apiKey:" + apiKey + ", secretKey:****, endpoint: " + endpoint + ", preserveAcrossScenes: " + preserveAcrossScenes + ", isDebug:" + isDebug + "]";
	}
}
