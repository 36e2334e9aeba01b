/*
 * Asset pairing image values with extra text and image value lists.
 */
using System;
using UnityEngine;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesImageStyle : ScriptableObject {
	public ImageValues                values;
    public UIStylesCustomComponentStyle  customComponentValues;
}
}
