/*
 * One named colour entry; a palette keeps a list of these.
 */
using System;
using UnityEngine;

namespace TorneVo.UIStyles {
[Serializable]
public class PaletteValues {
    public string name;
    public Color  color;
}
}
