/*
 * Serializable settings of a scrollbar style: interactable, direction, value, size and step count,
 * each paired with a hidden bool that has an Enabled suffix. It also holds transition values and
 * image values for the background and the handle.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
[Serializable]
public class ScrollbarValues {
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

    public Scrollbar.Direction direction;
    [HideInInspector]
    public bool directionEnabled;

    public float value;
    [HideInInspector]
    public bool valueEnabled;

    public float size;
    [HideInInspector]
    public bool sizeEnabled;

    /// <summary>
    /// With zero steps, a Unity scrollbar moves freely instead of snapping.
    /// </summary>
    public int numberOfSteps;
    [HideInInspector]
    public bool numberOfStepsEnabled;

    public TransitionStyle  transitionValues = new TransitionStyle();
    public ImageValues      backgroundValues = new ImageValues();
    public ImageValues      handleValues = new ImageValues();
}
}
