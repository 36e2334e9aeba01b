/*
 * Loads the four element materials from Resources, each only on first use, and keeps them in
 * static fields. GetMaterial picks one by colour and activated state. ApplyMaterial assigns it as
 * the shared material on an object's renderer, and optionally on its children's renderers.
 */
using UnityEngine;


public static class InteractiveElementMaterialCache
{
    static Material s_blue = null;
    static Material s_blueActivated = null;
    static Material s_red = null;
    static Material s_redActivated = null;

    /// <summary>
    /// The ref parameter lets one helper fill whichever static field is passed. A failed load
    /// leaves it null, so loading is tried again on the next call.
    /// </summary>
    static private Material LoadMaterial(ref Material material, string path)
    {
        if (material == null)
        {
            material = Resources.Load(path) as Material;
        }

        return material;
    }

    public static Material GetMaterial(InteractiveElement.InteractiveElementType type, bool activated)
    {
        Material material = null;

        // Any value other than Blue or Red, including NumTypes, returns null.
        switch (type)
        {
            case InteractiveElement.InteractiveElementType.Blue:
                if (activated)
                {
                    material = LoadMaterial(ref s_blueActivated, SRResources.Materials.BlueInteractiveActive.Path);
                }
                else
                {
                    material = LoadMaterial(ref s_blue, SRResources.Materials.BlueInteractive.Path);
                }
                break;

            case InteractiveElement.InteractiveElementType.Red:
                if (activated)
                {
                    material = LoadMaterial(ref s_redActivated, SRResources.Materials.RedInteractiveActive.Path);
                }
                else
                {
                    material = LoadMaterial(ref s_red, SRResources.Materials.RedInteractive.Path);
                }
                break;
        }

        return material;
    }

    public static void ApplyMaterial(GameObject obj, InteractiveElement.InteractiveElementType elementType, bool includeChildren, bool activated)
    {
        MeshRenderer renderer = obj.GetComponent<MeshRenderer>();

        if (renderer != null)
        {
            // sharedMaterial makes every element use the cached asset itself rather than a
            // per-renderer copy.
            renderer.sharedMaterial = GetMaterial(elementType, activated);
        }

        if (includeChildren)
        {
            // GetComponentsInChildren also returns obj's own renderer, so with children included
            // that renderer is set twice.
            MeshRenderer[] childRenderers = obj.GetComponentsInChildren<MeshRenderer>();

            foreach (MeshRenderer childRenderer in childRenderers)
            {
                childRenderer.sharedMaterial = GetMaterial(elementType, activated);
            }
        }
    }
}
