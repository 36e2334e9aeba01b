/*
 * ScriptableObject asset listing text style assets, with a hidden defaultStyleSavePath string
 * stored beside them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesTextGroup : ScriptableObject {
    [HideInInspector]
    public string defaultStyleSavePath;

    public List<UIStylesTextStyle> styles = new List<UIStylesTextStyle>();
}
}
