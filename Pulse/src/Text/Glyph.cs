using Pulse.Graphics;

namespace Pulse.Text
{
    /// <summary>
    /// A glyph's metrics
    /// </summary>
    public class Glyph
    {
        /// <summary>
        /// The texture texture for the glyph.
        /// </summary>
        public readonly Texture2D Texture;

        /// <summary>
        /// U+ encoding of the represented character.
        /// </summary>
        public readonly int Id;

        /// <summary>
        /// Offset from origin.
        /// </summary>
        public readonly Point Offset;

        /// <summary>
        /// The glyph's dimeinsions (w,h)
        /// </summary>
        public readonly int Width, Height, SourceWidth, SourceHeight;

        /// <summary>
        /// The U,V texture coordinates of the glyph in normalized texture space.
        /// </summary>
        public readonly float U1, V1, U2, V2;
        
        /// <summary>
        /// Create a glyph from the lsit of metrics.
        /// </summary>
        /// <param name="texture">The texture texture.</param>
        /// <param name="id">The encoded UTF-16 character number.</param>
        /// <param name="sourceRect">The location and dimension of the glyph in the texture.</param>
        /// <param name="offset">The rendering offset, from the origin, to render this glyph.</param>
        /// <param name="dimension">The dimensions for the glyph</param>
        public Glyph (Texture2D texture, int id, Rectangle sourceRect, Point offset, Size dimension)
        {
            // The texture coordinates are bound to this texture. When a glyph sheet replaces its
            // texture, glyphs created earlier must be regenerated.
            Texture = texture;
            Id = id;
            Offset = offset;
            Width = dimension.Width;
            Height = dimension.Height;
            // The source size is the area taken in the texture. Width and Height come from the
            // separate dimension, and GlyphMapRenderContext uses Width as the advance.
            SourceWidth = sourceRect.Width;
            SourceHeight = sourceRect.Height;

            // Pixel positions are scaled by the texture's inverse size. If InverseWidth is 1/512,
            // an X of 64 gives a U1 of 0.125.
            U1 = sourceRect.X * (Texture.InverseWidth);
            V1 = sourceRect.Y * (Texture.InverseHeight);
            U2 = (sourceRect.X + SourceWidth) * (Texture.InverseWidth);
            V2 = (sourceRect.Y + SourceHeight) * (Texture.InverseHeight);
        }
    }
}
