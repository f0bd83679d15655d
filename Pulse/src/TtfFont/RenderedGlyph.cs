namespace Pulse.TtfFont
{
    /// <summary>
    /// Glyph bitmap and metrics value object.
    /// </summary>
    public class RenderedGlyph
    {
        /// <summary>
        /// The rendered glyph offset.
        /// </summary>
        public Point GlyphOffset;

        /// <summary>
        /// The rendered glyph dimension.
        /// </summary>
        public Size GlyphDimension;

        /// <summary>
        /// The rendered glyph size.
        /// </summary>
        public Size GlyphSize;

        /// <summary>
        /// The rendered glyph bitmap size.
        /// </summary>
        public Size BitmapSize;

        /// <summary>
        /// A buffer containing the rendered glyph in pixel alpha format.
        /// </summary>
        public System.IntPtr BitmapBuffer;
    }
}
