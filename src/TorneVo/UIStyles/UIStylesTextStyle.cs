/*
 * Asset pairing text values with extra text and image value lists.
 */
using System;
using UnityEngine;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesTextStyle : ScriptableObject {
    public TextValues                    values;
    public UIStylesCustomComponentStyle  customComponentValues;
}
}
