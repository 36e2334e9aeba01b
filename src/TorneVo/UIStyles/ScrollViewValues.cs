/*
 * Serializable settings of a scroll view style: ScrollRect options with their defaults, switches
 * for showing each scrollbar, and transition and image values for the background and for each
 * scrollbar's bar and handle. Unlike the other control settings, it has no interactable field. Its
 * fold-out flags are NonSerialized and are not saved.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
[Serializable]
public class ScrollViewValues {
    [NonSerialized]
    public bool foldOut;
    [NonSerialized]
    public bool optionsFoldOut;
    [NonSerialized]
    public bool findByFoldOut;
    public string findByName;
    public string findByTag;
    
    /// <summary>
    /// Each option below has a hidden bool named after it with an Enabled suffix. These bools are
    /// kept in the asset but are not drawn by the default inspector.
    /// </summary>
    [HideInInspector]
    public bool showVerticalScrollbarEnabled;
    [HideInInspector]
    public bool showHorizontalScrollbarEnabled;
    [HideInInspector]
    public bool horizontalEnabled;
    [HideInInspector]
    public bool verticalEnabled;
    [HideInInspector]
    public bool movementTypeEnabled;
    [HideInInspector]
    public bool elasticityEnabled;
    [HideInInspector]
    public bool inertiaEnabled;
    [HideInInspector]
    public bool decelerationRateEnabled;
    [HideInInspector]
    public bool scrollSensitivityEnabled;
    [HideInInspector]
    public bool horizontalScrollbarVisibilityEnabled;
    [HideInInspector]
    public bool verticalScrollbarVisibilityEnabled;
    [HideInInspector]
    public bool horizontalScrollbarSpacingEnabled;
    [HideInInspector]
    public bool verticalScrollbarSpacingEnabled;

    public bool horizontal = true;
    public bool vertical = true;
    public ScrollRect.MovementType movementType = ScrollRect.MovementType.Elastic;
    public float elasticity = 0.1f;
    public bool inertia = true;
    /// <summary>
    /// Unity's ScrollRect multiplies inertial speed by this rate raised to the elapsed seconds, so
    /// 0.135 leaves 13.5 percent of the speed after one second.
    /// </summary>
    public float decelerationRate = 0.135f;
    public float scrollSensitivity = 1f;
    public ScrollRect.ScrollbarVisibility horizontalScrollbarVisibility = ScrollRect.ScrollbarVisibility.AutoHideAndExpandViewport;
    public ScrollRect.ScrollbarVisibility verticalScrollbarVisibility = ScrollRect.ScrollbarVisibility.AutoHideAndExpandViewport;
    /// <summary>
    /// A negative spacing makes the scrollbar overlap the viewport by 3 units.
    /// </summary>
    public float horizontalScrollbarSpacing = -3f;
    public float verticalScrollbarSpacing = -3f;
    public bool showVerticalScrollbar = true;
    public bool showHorizontalScrollbar = true;
    
    public TransitionStyle  transitionHorizontalScrollbarValues = new TransitionStyle();
    public TransitionStyle  transitionVerticalScrollbarValues = new TransitionStyle();
    public ImageValues      BackgroundValues = new ImageValues();
    public ImageValues      horizontalBarValues = new ImageValues();
    public ImageValues      horizontalHandleValues = new ImageValues();
    public ImageValues      verticalBarValues = new ImageValues();
    public ImageValues      verticalHandleValues = new ImageValues();
}
}
