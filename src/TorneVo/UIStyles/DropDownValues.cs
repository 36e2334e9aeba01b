/*
 * Serializable settings of a dropdown style, shaped like the button settings but split by part:
 * one transition set for the selected box and one for the items, image values for five parts, and
 * text values for the selected and item labels. The fold-out flags are not saved.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
[Serializable]
public class DropDownValues {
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

    
    public TransitionStyle  transitionSelectedValues = new TransitionStyle();
    public TransitionStyle  transitionItemValues = new TransitionStyle();
    public ImageValues      selectedBackgroundValues = new ImageValues();
    public ImageValues      dropdownBackgroundValues = new ImageValues();
    public ImageValues      itemBackgroundValues = new ImageValues();
    public ImageValues      arrowValues = new ImageValues();
    public ImageValues      checkmarkValues = new ImageValues();

    public TextValues      selectedLabelValues = new TextValues();
    public TextValues      itemLabelValues = new TextValues();
}
}
