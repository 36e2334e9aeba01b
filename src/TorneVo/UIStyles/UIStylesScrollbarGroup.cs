/*
 * ScriptableObject asset listing scrollbar style assets, with a hidden defaultStyleSavePath string
 * beside them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesScrollbarGroup : ScriptableObject {
    [HideInInspector]
    public string defaultStyleSavePath;

    public List<UIStylesScrollbarStyle> styles = new List<UIStylesScrollbarStyle>();
}
}
