/*
 * Holds an inspector-set list of mesh renderers that an interactive element recolours instead of
 * its own renderer.
 */
using System.Collections.Generic;
using UnityEngine;

public class CustomInteractiveElementColourChange : MonoBehaviour
{
    [SerializeField]
    private List<MeshRenderer> m_elementsToColour = new List<MeshRenderer>();

    public List<MeshRenderer> RenderersToColour {
        get {
            return m_elementsToColour;
        }
    }
}
