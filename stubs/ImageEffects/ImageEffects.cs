// Stand-in for the camera image effects FXAA and FxPro (plain: they keep their settings, nothing is drawn).
using UnityEngine;

namespace FxProNS
{
	public enum EffectsQuality
	{
		Fastest,
		Fast,
		Normal
	}
}

public class FXAA : MonoBehaviour
{
}

public class FxPro : MonoBehaviour
{
	public FxProNS.EffectsQuality Quality = FxProNS.EffectsQuality.Normal;
}
