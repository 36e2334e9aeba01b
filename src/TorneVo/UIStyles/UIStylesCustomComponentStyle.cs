/*
 * Serializable holder of text and image value lists, carried by each style asset beside its
 * control settings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesCustomComponentStyle {
    public List<TextValues>                 textValues = new List<TextValues>();
    public List<ImageValues>                imageValues = new List<ImageValues>();
}
}
