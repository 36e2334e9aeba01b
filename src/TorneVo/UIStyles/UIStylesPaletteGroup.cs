/*
 * ScriptableObject asset listing palette assets, with a hidden defaultStyleSavePath string kept
 * beside them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesPaletteGroup : ScriptableObject {
    [HideInInspector]
    public string           defaultStyleSavePath;
    
    public List<UIStylesPalette> palettes = new List<UIStylesPalette>();
}
}
