/*
 * Asset pairing scroll view settings with extra text and image value lists.
 */
using System;
using UnityEngine;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesScrollViewStyle : ScriptableObject {
	public ScrollViewValues values;
    public UIStylesCustomComponentStyle  customComponentValues;
}
}
