/*
 * Asset pairing slider settings with extra text and image value lists.
 */
using System;
using UnityEngine;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesSliderStyle : ScriptableObject {
    public SliderValues                  values;
    public UIStylesCustomComponentStyle  customComponentValues;
}
}
