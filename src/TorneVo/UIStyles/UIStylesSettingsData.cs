/*
 * Asset storing three mode enums for finding, plus boolean display switches and fold-out states.
 * Unlike the fold-outs in the style values, these are saved, because they lack NonSerialized.
 */
using System;
using UnityEngine;

namespace TorneVo.UIStyles {
[Serializable]
public class UIStylesSettingsData : ScriptableObject {
    public UIStylesSettingsData.FindMode     findMode;
    public UIStylesSettingsData.FindByMode   findByMode;
    public UIStylesSettingsData.FindByWrapping   findByWrapping;
    /// <summary>
    /// FindMode chooses between all resources and objects active in the scene.
    /// </summary>
    public enum FindMode {
        AllResources,
        ActiveInScene,
    }
    public enum FindByMode {
        Name,
        Tag
    }
    public enum FindByWrapping {
        a, b, c, d
    }
    public bool showFontColorWithGradient;
    public bool showImageColorWithGradient;
    public bool showTitleWithInputField;
    public bool showMessageWithInputField;
    public bool showTitleWithSlider;
    public bool showMessageWithSlider;
    public bool showMessageWithToggle;
    public bool findByFoldout;
    public bool gradientFoldout;
}
}
