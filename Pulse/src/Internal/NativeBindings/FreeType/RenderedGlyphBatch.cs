/*
 * Exposes a batch of glyphs rendered into one shared bitmap. The bitmap's rows, width, pitch and
 * buffer come straight from the native batch record. The placement of each glyph comes from a
 * separate array of descriptions.
 */
using Pulse.TtfFont;


using IntPtr = System.IntPtr;

namespace Pulse.Internal.NativeBindings.FreeType {
    internal struct RenderedGlyphBatch : IRenderedGlyphBatch
    {
        internal FT_EX_GlyphDescription[] _glyphs;
        internal FT_EX_GlyphBatch _glyphBatch;

        public RenderedGlyphBatch(FT_EX_GlyphBatch glyphBatch, FT_EX_GlyphDescription[] glyphs)
        {
            _glyphBatch = glyphBatch;
            _glyphs = glyphs;
        }

        public int Rows
        {
            get { return _glyphBatch.Rows; }
        }

        public int Width
        {
            get { return _glyphBatch.Width; }
        }

        public int Pitch
        {
            get { return _glyphBatch.Pitch; }
        }

        /// <summary>
        /// The pointer refers to native memory; this struct neither copies nor frees it.
        /// </summary>
        public IntPtr Buffer
        {
            get { return _glyphBatch.Buffer; }
        }

        /// <summary>
        /// The count comes from the description array, not from the batch record.
        /// </summary>
        public int GlyphCount
        {
            get { return _glyphs.Length; }
        }

        /// <summary>
        /// Copies each native field into the public GlyphDescription, so callers never hold the
        /// native record; an index outside 0..GlyphCount-1 throws from the array access.
        /// </summary>
        public GlyphDescription GetGlyphDescription(int index)
        {
            FT_EX_GlyphDescription description = _glyphs[index];
            return new GlyphDescription() {
                CharIndex = description.CharIndex,
                GlyphDimensionHeight = description.GlyphDimensionHeight,
                GlyphDimensionWidth = description.GlyphDimensionWidth,
                GlyphOffsetX = description.GlyphOffsetX,
                GlyphOffsetY = description.GlyphOffsetY,
                GlyphSizeHeight = description.GlyphSizeHeight,
                GlyphSizeWidth = description.GlyphSizeWidth,
                OffsetInBitmapX = description.OffsetInBitmapX,
                OffsetInBitmapY = description.OffsetInBitmapY
            };
        }
    }

}
