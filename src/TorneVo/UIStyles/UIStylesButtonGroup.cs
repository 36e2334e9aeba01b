/*
 * ScriptableObject asset listing button style assets, with a hidden defaultStyleSavePath string
 * stored beside them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesButtonGroup : ScriptableObject {
    [HideInInspector]
    public string defaultStyleSavePath;

    public List<UIStylesButtonStyle> styles = new List<UIStylesButtonStyle>();
}
}
