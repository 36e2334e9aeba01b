using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows a cannon's charge as a row of lights, lit in order as the charge grows.
/// </summary>
public class PowerMeter : MonoBehaviour
{
	[SerializeField]
	private List<MeshRenderer> m_lightMeshes = new List<MeshRenderer>();
	[SerializeField]
	private Material m_onMaterial;
	[SerializeField]
	private Material m_offMaterial;

	/// <summary>
	/// Lights the share of lights that current is of max, rounded down, e.g. 0.5 of 0.75 with 6
	/// lights lights 4.
	/// </summary>
	public void Reset(float current, float max)
	{
		int numLightsOn = Mathf.FloorToInt(Mathf.Clamp01(current / max) * m_lightMeshes.Count);

		for (int i = 0; i < m_lightMeshes.Count; ++i)
		{
			m_lightMeshes[i].sharedMaterial = i < numLightsOn ? m_onMaterial : m_offMaterial;
		}
	}
}
