using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
/// <summary>
/// Adds no members and behaves as UnityEngine.UI.Shadow under a name in this namespace.
/// </summary>
public class Shadow : UnityEngine.UI.Shadow {
    
}
}
