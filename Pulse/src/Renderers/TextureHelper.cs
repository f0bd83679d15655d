/*
 * Adds one quad that shows a pixel rectangle of a texture, placed by a destination rectangle,
 * origin and matrix.
 */
using Pulse.Graphics;
using Pulse.Graphics.Batching;
namespace Pulse.Renderers
{
    public static class TextureHelper
    {
        public static unsafe void AddTexture(Texture2D texture, RectangleF destRect, Rectangle srcRect, Vector2D origin,
          Matrix2D transform, Color color, IQuadBatcher batcher)
        {
            // Pixel coordinates become UVs by multiplying by the texture's inverse size; if
            // InverseWidth is 1/256, srcRect X 64 and width 32 give left 0.25 and right 0.375.
            float left = srcRect.X * texture.InverseWidth;
            float top = srcRect.Y * texture.InverseHeight;
            float right = (srcRect.X + srcRect.Width) * texture.InverseWidth;
            float bottom = (srcRect.Y + srcRect.Height) * texture.InverseHeight;

            float x = destRect.X;
            float y = destRect.Y;
            // l, t, r, b are the destination corners relative to origin, while left, top, right,
            // bottom above hold texture coordinates, not positions.
            float l = -origin.X;
            float t = -origin.Y;
            float r = -origin.X + destRect.Width;
            float b = -origin.Y + destRect.Height;

            // Four vertices for the one reserved quad: bottom-left, top-left, top-right,
            // bottom-right, each at destRect's X,Y plus the matrix applied to its corner.
            VertexPosition2DColorTexture* vertices = (VertexPosition2DColorTexture*)batcher.AllocBuffer(1);

            vertices[0].Position.X = x + (transform.A * l + transform.B * b);
            vertices[0].Position.Y = y + (transform.C * l + transform.D * b);
            vertices[0].TextureCoordinates.X = left;
            vertices[0].TextureCoordinates.Y = bottom;
            vertices[0].Color = color;

            vertices[1].Position.X = x + (transform.A * l + transform.B * t);
            vertices[1].Position.Y = y + (transform.C * l + transform.D * t);
            vertices[1].TextureCoordinates.X = left;
            vertices[1].TextureCoordinates.Y = top;
            vertices[1].Color = color;

            vertices[2].Position.X = x + (transform.A * r + transform.B * t);
            vertices[2].Position.Y = y + (transform.C * r + transform.D * t);
            vertices[2].TextureCoordinates.X = right;
            vertices[2].TextureCoordinates.Y = top;
            vertices[2].Color = color;

            vertices[3].Position.X = x + (transform.A * r + transform.B * b);
            vertices[3].Position.Y = y + (transform.C * r + transform.D * b);
            vertices[3].TextureCoordinates.X = right;
            vertices[3].TextureCoordinates.Y = bottom;
            vertices[3].Color = color;
        }
    }
}
