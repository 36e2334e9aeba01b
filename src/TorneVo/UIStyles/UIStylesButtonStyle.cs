/*
 * Asset pairing button settings with extra text and image value lists.
 */
using System;
using UnityEngine;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesButtonStyle : ScriptableObject {
    public ButtonValues                  values;
    public UIStylesCustomComponentStyle  customComponentValues;
}
}
