/*
 * Emits one sprite frame as a textured, colored quad: the frame's offset shifts the origin, its
 * source size gives the quad size, and its U1..V2 range is mapped onto the corners.
 */
using Pulse.Graphics;
using Pulse.Graphics.Batching;
namespace Pulse.Renderers
{
    public static class SpriteFrameHelper
    {
        public static unsafe void AddSprite(SpriteFrame frame, Vector2D position, Vector2D origin,
          Matrix2D transform, Color color, IQuadBatcher batcher)
        {
            // Origin is a struct copy, so the offset shift stays local; offset (4,6) with origin
            // (0,0) puts the quad's top-left 4 right and 6 down from position before the matrix.
            origin.X -= frame.Offset.X;
            origin.Y -= frame.Offset.Y;

            float x = position.X;
            float y = position.Y;
            float left = -origin.X;
            float top = -origin.Y;
            float right = -origin.X + frame.SourceWidth;
            float bottom = -origin.Y + frame.SourceHeight;

            float u1 = frame.U1;
            float v1 = frame.V1;
            float u2 = frame.U2;
            float v2 = frame.V2;

            // Four vertices follow the one reserved quad, ordered bottom-left, top-left,
            // top-right, bottom-right, with each corner placed at position + matrix × local
            // corner.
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
    }
}
