/*
 * ScriptableObject asset listing scroll view style assets, with a hidden defaultStyleSavePath
 * string stored beside them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesScrollViewGroup : ScriptableObject {
    [HideInInspector]
    public string defaultStyleSavePath;

    public List<UIStylesScrollViewStyle> styles = new List<UIStylesScrollViewStyle>();
}
}
