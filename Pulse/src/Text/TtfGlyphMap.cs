using Pulse.Graphics;
using Pulse.TtfFont;

namespace Pulse.Text
{
    /// <summary>
    /// A glyph map that currently is or will be backed by a TTF font at a 
    /// given size and thickness.
    /// </summary>
    public class TtfGlyphMap : AbstractGlyphMap
    {
        /// <summary>
        /// The handler is kept so that Dispose can detach the exact delegate from the shared sheet.
        /// </summary>
        readonly WeakEventHandler<TtfGlyphSheet, TtfGlyphMap> _textureRellocatedHandler;
        readonly ITtfFont _ttfFont;
        readonly TtfResource _ttfResource;
        readonly TtfGlyphSheet _glyphSheet;

        /// <summary>
        /// Create a new glyph map backed by a bitmap texture using a given
        /// ttf resource.
        /// </summary>
        /// <param name="glyphSheet">Texture cache</param>
        /// <param name="ttfResource">Ttf resource</param>
        public TtfGlyphMap (TtfGlyphSheet glyphSheet, TtfResource ttfResource)
        {
            _ttfResource = ttfResource;
            // The map holds its own references on the resource and on the shared sheet, and both
            // are released in Dispose.
            _ttfResource.AddReference ();
            _glyphSheet = glyphSheet;
            _glyphSheet.AddReference ();
            // Each map gets its own font instance, so Size and Bold set here do not affect other
            // maps that share the sheet.
            _ttfFont = _ttfResource.CreateTtfFont ();

            // When the sheet replaces or rebuilds its texture, it raises this map's Changed, so
            // contexts re-read Texture and the glyphs.
            _textureRellocatedHandler = WeakEventHandler.Make<TtfGlyphSheet, TtfGlyphMap> (_glyphSheet, this, 
                m => m.DoChange (),
                (s, e) => s.Changed -= e
            );

            _glyphSheet.Changed += _textureRellocatedHandler;

        }

        // Font Settings

        /// <summary>
        /// Gets or sets the bold value flag.
        /// </summary>
        public bool Bold
        {
            get
            {
                return _ttfFont.Bold;
            }
            set
            {
                if (_ttfFont.Bold != value)
                {
                    // Boldness and size are part of the sheet's glyph key. After a change, lookups
                    // render new glyphs instead of reusing the old ones.
                    _ttfFont.Bold = value;
                    DoChange ();
                }
            }
        }

        /// <summary>
        /// Gets or sets the font size value.
        /// </summary>
        public int Size
        {
            get
            {
                return _ttfFont.Size;
            }
            set
            {
                if (_ttfFont.Size != value)
                {
                    _ttfFont.Size = value;
                    DoChange ();
                }
            }
        }

        /// <summary>
        /// The texture.
        /// </summary>
        public override Texture2D Texture
        {
            get { return _glyphSheet.Texture; }
        }

        /// <summary>
        /// Gets the line height of the ttf font at the current size.
        /// </summary>
        public override int LineHeight
        {
            get { return _ttfFont.LineHeight; }
        }

        /// <summary>
        /// Gets the baseline offset of the ttf font at the current size.
        /// </summary>
        public override int BaseOffset
        {
            get { return _ttfFont.BaseOffset; }
        }
        
        /// <summary>
        /// Gets the kerning value of the given glyphs at the current font size.
        /// </summary>
        /// <param name="first">The first glyph.</param>
        /// <param name="second">The second glyph.</param>
        /// <returns>The kerning value.</returns>
        public override int GetKerningValue (int first, int second)
        {
            return _ttfFont.GetKerningValue (first, second);
        }

        /// <summary>
        /// Gets glyph metrics for the given character.
        /// </summary>
        /// <param name="index">The chacracter to get metrics for.</param>
        /// <returns>Metrics for the given character.</returns>
        public override Glyph this [char index]
        {
            get { return _glyphSheet.GetGlyph (index, _ttfFont); }
        }

        /// <summary>
        /// Tests that the map contains glyphs for all characters in the given text.
        /// </summary>
        /// <param name="text">A string of text.</param>
        /// <returns>True if the map contains the correctly rendered glyphs.</returns>
        public override bool ContainsGlyphs (string text)
        {
            // Duplicate characters collapse into one entry. Each UTF-16 unit is added as a uint.
            var charSet = new SetArray<uint> ();

            foreach (var t in text)
            {
                charSet.Add (t);
            }

            return _ttfFont.ContainsGlyphs (charSet);
        }

        /// <summary>
        /// Warms the character glyph cache with the given text.
        /// </summary>
        /// <param name="text">Text to add to the font cache.</param>
        /// <returns>An array of glyphs that correspond to each character in the given text.</returns>
        public override Glyph[] WarmUp (string text)
        {
            // Null or empty text returns without touching the sheet.
            if (string.IsNullOrEmpty (text))
                return new Glyph[0];

            return _glyphSheet.WarmUp (text, _ttfFont);
        }

        /// <summary>
        /// Release unmanaged and optionally managed resources.
        /// </summary>
        /// <param name="disposing">True if call is from managed dispose method.</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                // The map detaches before releasing, so a sheet that outlives this map no longer
                // calls into it.
                _glyphSheet.Changed -= _textureRellocatedHandler;
                _glyphSheet.Release ();
                _ttfFont.Dispose ();
                _ttfResource.Release ();
            }

            base.Dispose (disposing);
        }
    }
}
