/*
 * ScriptableObject asset listing input field style assets, with a hidden defaultStyleSavePath
 * string stored beside them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesInputFieldGroup : ScriptableObject {
    [HideInInspector]
    public string defaultStyleSavePath;

    public List<UIStylesInputFieldStyle> styles = new List<UIStylesInputFieldStyle>();
}
}
