/*
 * UI vertex effect that tints a Graphic with a vertical gradient, bottomColor at its lowest vertex
 * and topColor at its highest.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[AddComponentMenu("UI/Effects/Gradient")]
public class Gradient : BaseVertexEffect
{
    [SerializeField]
    private Color32 topColor = Color.white;
    [SerializeField]
    private Color32 bottomColor = Color.black;

    public override void ModifyVertices(List<UIVertex> vertexList)
    {
        if (!IsActive() || vertexList.Count == 0)
        {
            return;
        }

        int count = vertexList.Count;
    
        // One pass finds the lowest and highest y. The first vertex seeds both, so a value above
        // topY can never also be below bottomY, and else-if is enough.
        float bottomY = vertexList[0].position.y;
        float topY = vertexList[0].position.y;

        for (int i = 1; i < count; i++)
        {
            float y = vertexList[i].position.y;
            if (y > topY)
            {
                topY = y;
            }
            else if ( y < bottomY)
            {
                bottomY = y;
            }
        }

        // If every vertex shares one y, this is zero and every vertex takes bottomColor.
        float uiElementHeight = topY - bottomY;
    
        for (int i = 0; i < count; i++)
        {
            UIVertex uiVertex = vertexList[i];
            // Each vertex's color is set by its height fraction. With bottomY 0 and topY 100, a
            // vertex at y 25 gets a quarter of the way from bottomColor to topColor.
            uiVertex.color = Color32.Lerp(bottomColor, topColor, uiElementHeight > 0 ? (uiVertex.position.y - bottomY) / uiElementHeight : 0);
            vertexList[i] = uiVertex;
        }

    }

}
