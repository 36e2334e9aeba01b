/*
 * Serializable settings of a button style: name and tag search filters, interactable with a hidden
 * companion flag, and nested transition, image and text values. The fold-out flags are
 * NonSerialized, so Unity does not save them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
[Serializable]
public class ButtonValues {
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
}
}
