/*
 * Serializable settings of a slider style: interactable, direction, range, whole-number mode and
 * value, each with a hidden Enabled companion bool. It also holds transition values and image
 * values for the background, fill and handle.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
[Serializable]
public class SliderValues {
    [NonSerialized]
    public bool foldOut;
    [NonSerialized]
    public bool optionsFoldOut;
    [NonSerialized]
    public bool findByFoldOut;
    public string findByName;
    public string findByTag;
    
    public bool interactable = true;
    [HideInInspector]
    public bool interactableEnabled;

    public Slider.Direction direction;
    [HideInInspector]
    public bool directionEnabled;

    public float minValue;
    [HideInInspector]
    public bool minValueEnabled;

    /// <summary>
    /// Together with minValue's default of zero, this gives the 0 to 1 range that a new Unity
    /// slider starts with.
    /// </summary>
    public float maxValue = 1.0f;
    [HideInInspector]
    public bool maxValueEnabled;

    public bool wholeNumbers;
    [HideInInspector]
    public bool wholeNumbersEnabled;

    public float value;
    [HideInInspector]
    public bool valueEnabled;

    public TransitionStyle  transitionValues = new TransitionStyle();
    public ImageValues      backgroundValues = new ImageValues();
    public ImageValues      fillValues = new ImageValues();
    public ImageValues      handleValues = new ImageValues();
}
}
