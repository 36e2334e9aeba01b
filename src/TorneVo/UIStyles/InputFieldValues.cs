/*
 * Serializable settings of an input field style, laid out like the button settings: name and tag
 * filters, interactable with its hidden flag, transition, image and text values, plus a second
 * text set for the placeholder.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
[Serializable]
public class InputFieldValues {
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

    
    public TransitionStyle  transitionValues = new TransitionStyle();
    public ImageValues      imageValues = new ImageValues();
    public TextValues       textValues = new TextValues();
    public TextValues       placeholderValues = new TextValues();
}
}
