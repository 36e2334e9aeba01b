/*
 * Asset pairing scrollbar settings with extra text and image value lists.
 */
using System;
using UnityEngine;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesScrollbarStyle : ScriptableObject {
    public ScrollbarValues               values;
    public UIStylesCustomComponentStyle  customComponentValues;
}
}
