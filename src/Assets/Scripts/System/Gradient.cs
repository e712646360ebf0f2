/*
 * Tints a UI graphic's mesh with a vertical two-colour gradient. ModifyMesh copies the mesh's
 * vertices out as a triangle stream. ApplyGradient finds the highest and lowest y among them and
 * blends each vertex from bottomColor at the lowest to topColor at the highest. The recoloured
 * stream then replaces the old mesh.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.System
{
    /// <summary>
    /// 挂载渐变色
    /// </summary>
    [UnityEngine.AddComponentMenu("UI/Effects/Gradient")]
    public class Gradient : BaseMeshEffect
    {

        [UnityEngine.SerializeField]
        private UnityEngine.Color32 topColor = UnityEngine.Color.white;
        [UnityEngine.SerializeField]
        private UnityEngine.Color32 bottomColor = UnityEngine.Color.black;


        public override void ModifyMesh(VertexHelper vh)
        {
            if (!this.IsActive())
            {
                return;
            }

            var vertexList = new global::System.Collections.Generic.List<UIVertex>();
            vh.GetUIVertexStream(vertexList);

            int count = vertexList.Count;
            ApplyGradient(vertexList, 0, count);

            // Clear must run before the stream is added back, or the recoloured triangles would be
            // appended after the original ones.
            vh.Clear();
            vh.AddUIVertexTriangleStream(vertexList);
        }

        private void ApplyGradient(global::System.Collections.Generic.List<UIVertex> vertexList, int start, int end)
        {
            if (vertexList.Count == 0)
            {
                return;
            }

            float topY = vertexList[0].position.y;
            float bottomY = vertexList[0].position.y;

            for (int i = start; i < end; i++)
            {
                float y = vertexList[i].position.y;
                if (y > topY)
                {
                    topY = y;
                }
                else if (y < bottomY)
                {
                    bottomY = y;
                }
            }

            // Example: with bottomY -50 and topY 50 the height is 100, so a vertex at y 0 gets t =
            // (0 - -50) / 100 = 0.5, halfway between the colours.
            float uiElementHeight = topY - bottomY;

            for (int i = start; i < end; i++)
            {
                UIVertex uiVertex = vertexList[i];
                uiVertex.color = UnityEngine.Color32.Lerp(bottomColor, topColor, (uiVertex.position.y - bottomY) / uiElementHeight);
                vertexList[i] = uiVertex;
            }
        }

    }
}
