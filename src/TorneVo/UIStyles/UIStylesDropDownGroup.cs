/*
 * ScriptableObject asset listing dropdown style assets, with a hidden defaultStyleSavePath string
 * stored beside them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesDropDownGroup : ScriptableObject {
    [HideInInspector]
    public string defaultStyleSavePath;

    public List<UIStylesDropDownStyle> styles = new List<UIStylesDropDownStyle>();
}
}
