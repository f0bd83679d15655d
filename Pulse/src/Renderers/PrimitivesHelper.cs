/*
 * Copies an indexed shape into a primitive batcher. Indices are shifted by the buffer's BaseVertex
 * (e.g. 2 with base 10 becomes 12) and stored as 16-bit values. Each point is offset by origin,
 * mapped through the matrix and moved to dest. Only position and color are written; texture
 * coordinates are left untouched.
 */
using Pulse.Graphics;
using Pulse.Graphics.Batching;
namespace Pulse.Renderers
{
    public static class PrimitivesHelper
    {
        public static unsafe void AddTPrimitive(ushort[] indexArray, Vector2D[] vertexArray, Vector2D dest,
          Vector2D origin, Matrix2D transform, Color color, IPrimitiveBatcher batcher)
        {
            PrimitiveBuffer buffer = batcher.AllocBuffer(indexArray.Length, vertexArray.Length);
            ushort* pIndices = (ushort*)buffer.Indices;
            int startIndex = buffer.BaseVertex;

            for (int i = 0; i < indexArray.Length; i++)
                *pIndices++ = (ushort)(indexArray[i] + startIndex);

            VertexPosition2DColorTexture* pVertex = (VertexPosition2DColorTexture*)buffer.Vertices;
            for (int i = 0; i < vertexArray.Length; i++)
            {
                float px = vertexArray[i].X - origin.X;
                float py = vertexArray[i].Y - origin.Y;

                pVertex[0].Position.X = dest.X + (transform.A * px + transform.B * py);
                pVertex[0].Position.Y = dest.Y + (transform.C * px + transform.D * py);
                pVertex[0].Color = color;
                ++pVertex;
            }
        }
    }
}
