/*
 * Asset pairing input field settings with extra text and image value lists.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesInputFieldStyle : ScriptableObject {
    public InputFieldValues values;
    public UIStylesCustomComponentStyle  customComponentValues;
}
}
