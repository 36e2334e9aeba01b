/*
 * Subclasses Unity's Outline effect unchanged, exposing it under the TorneVo.UIStyles namespace.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
public class Outline : UnityEngine.UI.Outline {
    
}
}
