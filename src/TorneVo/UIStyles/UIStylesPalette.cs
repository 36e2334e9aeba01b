/*
 * Asset holding a list of named colour entries. The fold-out, name field and colour field (black
 * by default) are NonSerialized, so they are not saved.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesPalette : ScriptableObject {
    [NonSerialized]
    public bool foldout;
    [NonSerialized]
    public string newNameField;
    [NonSerialized]
    public Color newColorField = Color.black;

    public List<PaletteValues> values = new List<PaletteValues>();
}
}
