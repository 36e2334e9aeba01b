/*
 * Mesh effect that recolours a UI graphic's vertices from bottomColor at its lowest vertex to
 * topColor at its highest, blending by height.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TorneVo.UIStyles {
public class Gradient : BaseMeshEffect {
    public Color topColor    = Color.white;
    public Color bottomColor = Color.black;
    
    public override void ModifyMesh(VertexHelper vHelper) {
        // Returning on zero vertices keeps vertices[0] below from indexing an empty list.
        if (!IsActive() || vHelper.currentVertCount == 0)
            return;

        var vertices = new List<UIVertex>();
        // The triangle stream repeats shared vertices, but it is used only to find the vertical
        // extent; the recolouring loop walks the helper's own vertices.
        vHelper.GetUIVertexStream(vertices);

        float visibleTop    = vertices[0].position.y;
        float visibleBottom = vertices[0].position.y;
        for (int i = 1; i < vertices.Count; i++) {
            float y = vertices[i].position.y;
            if (y > visibleTop)
                visibleTop = y;
            else if (y < visibleBottom)
                visibleBottom = y;
        }

        var visibleHeight = visibleTop - visibleBottom;

       
        var vt = new UIVertex();
        for (int i = 0; i < vHelper.currentVertCount; i++) {
            vHelper.PopulateUIVertex(ref vt, i);
            // For example, bounds of -50 and 50 give a height of 100, so a vertex at y 0 gets t
            // 0.5, halfway between the two colours.
            vt.color = Color32.Lerp(bottomColor, topColor, (vt.position.y - visibleBottom) / visibleHeight);
            vHelper.SetUIVertex(vt, i);
        }
    }
}
}
