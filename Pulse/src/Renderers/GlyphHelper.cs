/*
 * Turns one glyph into a textured, colored quad in a quad batcher, or into just its four corner
 * points. It places the glyph's source rectangle relative to an origin and maps each corner
 * through a 2x2 matrix plus a position. Both methods use the same corner math and corner order, so
 * points from CalcGlyphPoints line up with the vertices AddGlyph writes.
 */
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Renderers;
using Pulse.Text;
namespace Pulse.Renderers
{
    public static class GlyphHelper
    {
        public static unsafe void AddGlyph(Glyph glyph, Vector2D position, Vector2D origin, Matrix2D transform, Color color,
          IQuadBatcher batcher)
        {
            // Origin is a struct copy, so shifting it by the glyph offset stays local; e.g. origin
            // (0,0) with offset (2,3) becomes (-2,-3), making left 2 and top 3, so the glyph box
            // starts 2 right and 3 down of the position.
            origin.X -= glyph.Offset.X;
            origin.Y -= glyph.Offset.Y;

            float x = position.X;
            float y = position.Y;
            float left = -origin.X;
            float top = -origin.Y;
            float right = -origin.X + glyph.SourceWidth;
            float bottom = -origin.Y + glyph.SourceHeight;

            float u1 = glyph.U1;
            float v1 = glyph.V1;
            float u2 = glyph.U2;
            float v2 = glyph.V2;

            // AllocBuffer(1) reserves one quad and exactly four vertices are written there:
            // bottom-left, top-left, top-right, bottom-right in local space, with v2 on the bottom
            // edge and v1 on the top.
            VertexPosition2DColorTexture* vertices = (VertexPosition2DColorTexture*)batcher.AllocBuffer(1);

            // Each corner is position + M·(x, y), with A,B as the first matrix row and C,D as the
            // second; with identity, position (100,50) and bottom 15, this vertex lands at (100 +
            // left, 65).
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

        public static Vector2D[] CalcGlyphPoints(Glyph glyph, Vector2D position, Vector2D origin, Matrix2D transform)
        {
            origin.X -= glyph.Offset.X;
            origin.Y -= glyph.Offset.Y;

            float x = position.X;
            float y = position.Y;
            float left = -origin.X;
            float top = -origin.Y;
            float right = -origin.X + glyph.SourceWidth;
            float bottom = -origin.Y + glyph.SourceHeight;
            Vector2D[] result = new Vector2D[4];
            result[0].X = x + (transform.A * left + transform.B * bottom);
            result[0].Y = y + (transform.C * left + transform.D * bottom);
            result[1].X = x + (transform.A * left + transform.B * top);
            result[1].Y = y + (transform.C * left + transform.D * top);
            result[2].X = x + (transform.A * right + transform.B * top);
            result[2].Y = y + (transform.C * right + transform.D * top);
            result[3].X = x + (transform.A * right + transform.B * bottom);
            result[3].Y = y + (transform.C * right + transform.D * bottom);
            return result;
        }
    }
}
