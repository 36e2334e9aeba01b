/*
 * ScriptableObject asset listing image style assets, with a hidden defaultStyleSavePath string
 * stored beside them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesImageGroup : ScriptableObject {
    [HideInInspector]
    public string defaultStyleSavePath;

    public List<UIStylesImageStyle> styles = new List<UIStylesImageStyle>();
}
}
