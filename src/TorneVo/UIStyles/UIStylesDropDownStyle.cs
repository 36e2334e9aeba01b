/*
 * Asset pairing dropdown settings with extra text and image value lists.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesDropDownStyle : ScriptableObject {
    public DropDownValues                values;
    public UIStylesCustomComponentStyle  customComponentValues;
}
}
