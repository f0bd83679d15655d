/*
 * Writes quads straight into a quad batcher's vertex memory. AddQuad builds one quad from a
 * destination rectangle and a UV range. AddQuads copies prebuilt quad vertices, re-placing and
 * tinting them. Both place each corner at an anchor plus the matrix applied to the corner's offset
 * from the origin.
 */
using Pulse.Graphics;
using Pulse.Graphics.Batching;
namespace Pulse.Renderers
{
    public static class QuadHelper
    {
        /// <summary>
        /// destRect's X and Y are the anchor the matrix pivots around, and origin is measured from
        /// the rectangle's top-left; with destRect (10,20,30,40), origin (15,20) and identity, the
        /// corners are (-5,40), (-5,0), (25,0), (25,40), centering the rectangle on (10,20).
        /// </summary>
        public static unsafe void AddQuad(RectangleF destRect, float u1, float v1, float u2, float v2, Vector2D origin,
          Matrix2D transform, Color color, IQuadBatcher batcher)
        {
            float x = destRect.X;
            float y = destRect.Y;
            float left = -origin.X;
            float top = -origin.Y;
            float right = -origin.X + destRect.Width;
            float bottom = -origin.Y + destRect.Height;

            // One quad is reserved and four vertices follow: bottom-left, top-left, top-right,
            // bottom-right, with v1 on the top edge and v2 on the bottom.
            VertexPosition2DColorTexture* vertices = (VertexPosition2DColorTexture*)batcher.AllocBuffer(1);

            vertices[0].Position.X = x + (transform.A * left + transform.B * bottom);
            vertices[0].Position.Y = y + (transform.C * left + transform.D * bottom);
            vertices[0].TextureCoordinates.X = u1;
            vertices[0].TextureCoordinates.Y = v2;
            vertices[0].Color = color;

            vertices[1].Position.X = x + (transform.A * left + transform.B * top);
            vertices[1].Position.Y = y + (transform.C * left + transform.D * top);
            vertices[1].TextureCoordinates.X = u1;
            vertices[1].TextureCoordinates.Y = v1;
            vertices[1].Color = color;

            vertices[2].Position.X = x + (transform.A * right + transform.B * top);
            vertices[2].Position.Y = y + (transform.C * right + transform.D * top);
            vertices[2].TextureCoordinates.X = u2;
            vertices[2].TextureCoordinates.Y = v1;
            vertices[2].Color = color;

            vertices[3].Position.X = x + (transform.A * right + transform.B * bottom);
            vertices[3].Position.Y = y + (transform.C * right + transform.D * bottom);
            vertices[3].TextureCoordinates.X = u2;
            vertices[3].TextureCoordinates.Y = v2;
            vertices[3].Color = color;
        }

        /// <summary>
        /// Reads the source array four vertices per quad, so it must hold at least 4 × quadsCount
        /// entries; each source position is treated as local coordinates relative to origin.
        /// </summary>
        public static unsafe void AddQuads(Vector2D dest, VertexPosition2DColorTexture[] vertices, int quadsCount,
          Vector2D origin, Matrix2D transform, Color color, IQuadBatcher batcher)
        {
            VertexPosition2DColorTexture* dstVertices =
              (VertexPosition2DColorTexture*)batcher.AllocBuffer(quadsCount);
            float x = dest.X;
            float y = dest.Y;
            // i walks the source array independently of the quad counter j, advancing once per
            // vertex.
            int i = 0;
            // Vertices are copied in array order, so the source quad's corner order carries over
            // unchanged.
            for (int j = 0; j < quadsCount; j++)
            {
                VertexPosition2DColorTexture vertex = vertices[i++];
                float left = vertex.Position.X - origin.X;
                float top = vertex.Position.Y - origin.Y;

                dstVertices[0].Position.X = x + (transform.A * left + transform.B * top);
                dstVertices[0].Position.Y = y + (transform.C * left + transform.D * top);
                // Each written color is Color.Multiply of the call's color and the source vertex's
                // color, while texture coordinates are copied as they are.
                Color.Multiply(ref color, ref vertex.Color, out dstVertices[0].Color);
                dstVertices[0].TextureCoordinates = vertex.TextureCoordinates;
                dstVertices++;

                vertex = vertices[i++];
                left = vertex.Position.X - origin.X;
                top = vertex.Position.Y - origin.Y;

                dstVertices[0].Position.X = x + (transform.A * left + transform.B * top);
                dstVertices[0].Position.Y = y + (transform.C * left + transform.D * top);
                Color.Multiply(ref color, ref vertex.Color, out dstVertices[0].Color);
                dstVertices[0].TextureCoordinates = vertex.TextureCoordinates;
                dstVertices++;

                vertex = vertices[i++];
                left = vertex.Position.X - origin.X;
                top = vertex.Position.Y - origin.Y;

                dstVertices[0].Position.X = x + (transform.A * left + transform.B * top);
                dstVertices[0].Position.Y = y + (transform.C * left + transform.D * top);
                Color.Multiply(ref color, ref vertex.Color, out dstVertices[0].Color);
                dstVertices[0].TextureCoordinates = vertex.TextureCoordinates;
                dstVertices++;

                vertex = vertices[i++];
                left = vertex.Position.X - origin.X;
                top = vertex.Position.Y - origin.Y;

                dstVertices[0].Position.X = x + (transform.A * left + transform.B * top);
                dstVertices[0].Position.Y = y + (transform.C * left + transform.D * top);
                Color.Multiply(ref color, ref vertex.Color, out dstVertices[0].Color);
                dstVertices[0].TextureCoordinates = vertex.TextureCoordinates;
                dstVertices++;
            }
        }
    }
}
