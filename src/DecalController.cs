using UnityEngine;

/// <summary>
/// Owner of the game's decals, created with the other controllers. Whether decals are shown is
/// kept by DeviceQuality.DecalsEnabled; nothing in this version places one.
/// </summary>
public class DecalController : MonoBehaviour
{
}
