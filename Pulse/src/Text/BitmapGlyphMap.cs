using System.Collections.Generic;
using Pulse.Graphics;

namespace Pulse.Text
{
    /// <summary>
    /// A glyph map that is backed by texture that contains a bitmap font.
    /// </summary>
    public class BitmapGlyphMap : AbstractGlyphMap
    {
        /// <summary>
        /// Glyphs are keyed by UTF-16 code. Each kerning key packs two codes into one uint, in the
        /// form GetKerningValue builds.
        /// </summary>
        readonly Dictionary<int, Glyph> _glyphs;
        readonly Dictionary<uint, int> _kernings;
        readonly int _lineHeight, _baseOffset;
        readonly Texture2D _texture;

        /// <summary>
        /// Create a glyph map from the given texture and each glyph's metrics.
        /// </summary>
        /// <param name="texture">The texture</param>
        /// <param name="glyphs">Dictionary of glyphs mapped to their character code.</param>
        /// <param name="kernings">Dictionary of kernings mapped to the an advance key value.</param>
        /// <param name="baseOffset">The offset from the vertical center to the baseline of the text</param>
        /// <param name="lineHeight">The height of each line</param>
        public BitmapGlyphMap (Texture2D texture, Dictionary<int, Glyph> glyphs, Dictionary<uint, int> kernings, int baseOffset, int lineHeight)
        {
            _texture = texture;
            // The map takes its own reference on the texture and releases it in Dispose, so the
            // caller keeps and releases its own reference separately.
            _texture.AddReference ();
            _glyphs = glyphs;
            _kernings = kernings;
            _lineHeight = lineHeight;
            _baseOffset = baseOffset;
        }

        /// <summary>
        /// The result has one slot per character, and characters without a glyph leave a null in
        /// their slot. Null or empty text returns an empty array.
        /// </summary>
        public override Glyph[] WarmUp (string text)
        {
            if (string.IsNullOrEmpty (text))
                return new Glyph[0];

            var warmedUpGlyphs = new Glyph[text.Length];

            for (var i = 0; i < text.Length; i++)
            {
                _glyphs.TryGetValue (text [i], out warmedUpGlyphs [i]);
            }

            return warmedUpGlyphs;
        }

        /// <summary>
        /// Textured to the glyphs from.
        /// </summary>
        public override Texture2D Texture
        {
            get { return _texture; }
        }

        /// <summary>
        /// The line height from the returned metrics.
        /// </summary>
        public override int LineHeight
        {
            get { return _lineHeight; }
        }

        /// <summary>
        /// The baseline offset from the returned metrics.
        /// </summary>
        public override int BaseOffset
        {
            get { return _baseOffset; }
        }

        /// <summary>
        /// Gets the kerning value from two glyphs.
        /// </summary>
        /// <param name="first">U+ character index that represents the first glyph.</param>
        /// <param name="second">U+ character index that represents the second glyph.</param>
        /// <returns>The kerning value.</returns>
        public override int GetKerningValue (int first, int second)
        {
            int kerning = 0;

            if (_kernings != null)
            {
                // The first code goes in the high 16 bits and the second in the low 16. For
                // example, 'A' (65) followed by 'V' (86) gives 65 << 16 | 86 = 4259926. A missing
                // pair or a null table yields 0.
                _kernings.TryGetValue ((uint)(first << 16 | second), out kerning);
            }

            return kerning;
        }

        /// <summary>
        /// Tests that the map contains glyphs for all characters in the given text.
        /// </summary>
        /// <param name="text">A string of text.</param>
        /// <returns>True if the map contains the correctly rendered glyphs.</returns>
        public override bool ContainsGlyphs (string text)
        {
            // The scan stops at the first character without a glyph. Empty text therefore returns
            // true.
            var len = text.Length;
            var i = 0;
            while (i < len && _glyphs.ContainsKey (text [i]))
                i++;

            return i == len;
        }

        /// <summary>
        /// Get glyph metrics for the given UTF-16 code.
        /// </summary>
        /// <param name="index">The UTF-16 code.</param>
        /// <returns>The glyph metrics containing recangle and advance information.</returns>
        public override Glyph this [char index]
        {
            get
            {
                Glyph glyph;
                // An unknown character returns null instead of throwing.
                _glyphs.TryGetValue (index, out glyph);
                return glyph;
            }
        }

        /// <summary>
        /// Release unmanaged, and optionally managed, resouces.
        /// </summary>
        /// <param name="disposing">True if call is from managed dispose method.</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                _texture.Release ();
            }

            base.Dispose (disposing);
        }
    }
}
