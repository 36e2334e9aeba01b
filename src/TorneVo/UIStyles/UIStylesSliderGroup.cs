/*
 * ScriptableObject asset listing slider style assets, with a hidden defaultStyleSavePath string
 * stored beside them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesSliderGroup : ScriptableObject {
    [HideInInspector]
    public string defaultStyleSavePath;

    public List<UIStylesSliderStyle> styles = new List<UIStylesSliderStyle>();
}
}
