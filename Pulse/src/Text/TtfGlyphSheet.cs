using System;
using System.Collections.Generic;
using Pulse.Graphics;
using Pulse.Platform;
using Pulse.TtfFont;

namespace Pulse.Text
{
    /// <summary>
    /// A cache of all glyphs that are currently sourced from a given texture.
    /// </summary>
    public class TtfGlyphSheet : GraphicsObject
    {
        /// <summary>
        /// This scratch set is reused by WarmUp for characters not yet cached, and is cleared at
        /// the start of each call.
        /// </summary>
        readonly HashSet<uint> _charSet;
        readonly IThreadEnvironment _threadEnv;
        /// <summary>
        /// Keys pack the character, font size and boldness into one int, as built in GetGlyph.
        /// </summary>
        readonly Dictionary<int, Glyph> _glyphs;
        
        Texture2D _texture;

        /// <summary>
        /// This is null while the GL context is lost, and lookups then return null.
        /// </summary>
        KdTree _root;

        /// <summary>
        /// Invoked when the texture is invalidated and a new texture has been created.
        /// </summary>
        public event Action Changed;

        /// <summary>
        /// Create a new texture cache.
        /// </summary>
        /// <param name="format">The texture format</param>
        /// <param name="width">The texture width</param>
        /// <param name="height">The texture height</param>
        /// <param name="premultAlpha">Whether or not the glyphs stored are premultiplied.</param>
        public TtfGlyphSheet (SurfaceFormat format, int width, int height, bool premultAlpha, IPlatform platform)
            : base (platform.GraphicsDevice)
        {
            _threadEnv = platform.GameThreadEnvironment;
            _glyphs = new Dictionary<int, Glyph> ();
            _charSet = new HashSet<uint> ();
            // The texture starts with no pixel data. Glyphs are uploaded into it as they are
            // rendered.
            _texture = GraphicsDevice.CreateTexture<Texture2D> (format, width, height, premultAlpha, IntPtr.Zero);
            _root = new KdTree (new Rectangle (0, 0, _texture.Width, _texture.Height));
        }

        /// <summary>
        /// The texture backing the frames in this font cache.
        /// </summary>
        public Texture2D Texture
        {
            get
            {
                return _texture;
            }
        }

        /// <summary>
        /// Release unmanaged and optionally managed resources.
        /// </summary>
        /// <param name="disposing">True if call is from managed dispose method.</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                _texture.Dispose ();
            }

            base.Dispose (disposing);
        }

        /// <summary>
        /// Attempts to get the frame for the given character from the glyph cache.
        /// </summary>
        /// <param name="index">The character for which to retrieve the frame for.</param>
        /// <param name="ttfFont">Generator to user to generate the glyph if it does not exist in the cache.</param>
        /// <returns>The frame corresponding to the given character or null if it does not exist.</returns>
        public Glyph GetGlyph (char index, ITtfFont ttfFont)
        {
            Glyph fontGlyph = null;

            if (_root != null)
            {
                // Glyph identifier encoded as 16-bit index, 15-bit size, 1-bit boldness 
                var glyphId = (index << 16 | ttfFont.Size << 1 | (ttfFont.Bold ? 1 : 0));

                // For example, 'A' (65) at size 12, bold, gives 65 << 16 | 12 << 1 | 1 = 4259865.
                // Sizes must stay below 32768, or they overflow into the character bits.
                if (!_glyphs.TryGetValue (glyphId, out fontGlyph))
                {
                    // A null result means the packing tree had no room for the bitmap.
                    fontGlyph = GenerateGlyph (index, ttfFont);

                    if (fontGlyph == null)
                    {
                        // Enlarging replaces the texture, clears the cache and raises Changed.
                        // Glyphs handed out earlier refer to the old texture.
                        EnlargeTexture ();

                        // The texture ran out of space; retry with the enlarged texture.
                        fontGlyph = GenerateGlyph (index, ttfFont);
                    }

                    // If there is still no room, nothing is cached and null is returned.
                    if (fontGlyph != null)
                        _glyphs.Add (glyphId, fontGlyph);
                }
            }

            return fontGlyph;
        }

        /// <summary>
        /// Generates a glyph for each index not already present in the glyph
        /// cache.
        /// </summary>
        /// <param name="text">The string to warm up the glyph chache with.</param>
        /// <param name="ttfFont">Glyph generator.</param>
        /// <returns>Glyphs representing the string</returns>
        public Glyph[] WarmUp (string text, ITtfFont ttfFont)
        {
            Glyph[] glyphArray = new Glyph[text.Length];

            // The lookup, rendering and upload run through the game thread environment, where the
            // texture is written.
            ContextMarshaller.Marshal (_threadEnv, delegate {
                if (_root != null)
                {
                    var size = ttfFont.Size;
                    var bold = ttfFont.Bold ? 1 : 0;
                    // Only uncached characters are collected, so a character that appears several
                    // times in the text is rendered once.
                    _charSet.Clear ();

                    for (var i = 0; i < text.Length; i++)
                    {
                        var index = text [i];
                        var glyphId = (index << 16 | size << 1 | bold);
                        Glyph fontGlyph;
                        _glyphs.TryGetValue (glyphId, out fontGlyph);

                        if (fontGlyph == null)
                            _charSet.Add (index);
                        else
                            glyphArray [i] = fontGlyph;
                    }

                    if (_charSet.Count > 0)
                    {
                        var fontGlyphs = GenerateGlyphs (_charSet, ttfFont);

                        // A null batch means nothing was rendered or there was no room. The
                        // texture is enlarged once and the set is tried again.
                        if (fontGlyphs == null)
                        {
                            var oldTexture = _texture;
                            EnlargeTexture ();

                            // Glyphs taken from the cache refer to the old texture, so the whole
                            // text is rendered again when the texture was replaced.
                            if (_texture != oldTexture)
                            {
                                Array.Clear (glyphArray, 0, glyphArray.Length);
                                _charSet.Clear ();
                                for (var i = 0; i < text.Length; i++)
                                    _charSet.Add (text [i]);
                            }

                            fontGlyphs = GenerateGlyphs (_charSet, ttfFont);
                        }

                        if (fontGlyphs != null)
                        {
                            for (var i = 0; i < fontGlyphs.Length; i++)
                            {
                                var fontGlyph = fontGlyphs [i];
                                // The key is rebuilt from the glyph's Id, which is the character
                                // code the batch reports.
                                var glyphId = (fontGlyph.Id << 16 | size << 1 | bold);
                                _glyphs.Add (glyphId, fontGlyph);
                            }
                        }

                        // This second pass fills the slots of newly rendered characters.
                        // Characters the batch did not return stay null.
                        for (var i = 0; i < glyphArray.Length; i++)
                        {
                            if (glyphArray [i] == null)
                            {
                                var charId = text [i] << 16 | size << 1 | bold;
                                _glyphs.TryGetValue (charId, out glyphArray [i]);
                            }
                        }
                    }
                }
            });

            return glyphArray;
        }

        void EnlargeTexture ()
        {
            var w = _texture.Width;
            var h = _texture.Height;

            // The shorter side doubles, or the height on a tie: 512×512 goes to 512×1024, then
            // 1024×1024, then 1024×2048, then 2048×2048.
            if (w < h)
                w *= 2;
            else
                h *= 2;

            // If a side would exceed 2048, nothing changes, the caller's retry finds no room
            // again, and null results follow.
            if (!(w > 2048 || h > 2048))
            {
                var format = _texture.Format;
                var premultipliedAlpha = _texture.PremultipliedAlpha;

                var t = _texture;
                // The old texture is disposed asynchronously on the game thread. The tree and
                // cache are rebuilt because every frame and UV referred to the old texture.
                ContextMarshaller.MarshalAsync (_threadEnv, t.Dispose);

                _texture = GraphicsDevice.CreateTexture<Texture2D> (format, w, h, premultipliedAlpha, IntPtr.Zero);
                _root = new KdTree (new Rectangle (0, 0, w, h));
                _glyphs.Clear ();

                if (Changed != null)
                    Changed ();
            }
        }

        Rectangle? GetFreeFrame (Size frameSize)
        {
            var node = _root.Insert (frameSize);

            // The result is null when no free node fits the requested size.
            return (node != null) ? node.Frame : new Rectangle? ();
        }
        
        Glyph GenerateGlyph (char character, ITtfFont ttfFont)
        {
            var renderedGlyph = ttfFont.RenderGlyph (character);
            var freeFrame = GetFreeFrame (renderedGlyph.BitmapSize);

            if (freeFrame == null)
                return null;

            var rgFrame = freeFrame.Value;

            // The frame is sized to BitmapSize and uploaded whole, while the glyph's source
            // rectangle below uses GlyphSize.
            _texture.SetSubData (renderedGlyph.BitmapBuffer, rgFrame.X, rgFrame.Y, rgFrame.Width, rgFrame.Height);

            // For example, a line height of 20 and a base offset of 5 subtract 15 from the glyph's
            // vertical offset.
            var baseOffset = (ttfFont.LineHeight - ttfFont.BaseOffset);

            return new Glyph (_texture, character, 
                new Rectangle (rgFrame.X, rgFrame.Y, renderedGlyph.GlyphSize.Width, renderedGlyph.GlyphSize.Height),
                new Point (renderedGlyph.GlyphOffset.X, renderedGlyph.GlyphOffset.Y - baseOffset),
                renderedGlyph.GlyphDimension);
        }

        Glyph[] GenerateGlyphs (HashSet<uint> charSet, ITtfFont ttfFont)
        {
            // The batch is rendered into a single bitmap no larger than the largest free node, so
            // it can be placed with one insert.
            var renderedGlyphBatch = ttfFont.RenderGlyphBatch (charSet, 
                                     new Size (_root.MaxFreeNodeFrame.Width, 
                                               _root.MaxFreeNodeFrame.Height));

            // An empty bitmap is treated as a failure, which makes the caller enlarge the texture
            // and retry.
            if (renderedGlyphBatch.Pitch == 0 || renderedGlyphBatch.Rows == 0)
                return null;

            // The row pitch is used as the frame width.
            var freeFrame = GetFreeFrame (new Size (renderedGlyphBatch.Pitch, 
                                          renderedGlyphBatch.Rows));
            
            if (freeFrame == null)
                return null;

            var rgFrame = freeFrame.Value;

            _texture.SetSubData (renderedGlyphBatch.Buffer, 
                rgFrame.X, rgFrame.Y, 
                rgFrame.Width, rgFrame.Height);

            ttfFont.FreeGlyphBatch (renderedGlyphBatch);
            
            var baseOffset = (ttfFont.LineHeight - ttfFont.BaseOffset);
            var glyphs = new Glyph [renderedGlyphBatch.GlyphCount];

            for (var i = 0; i < glyphs.Length; i++)
            {
                var gd = renderedGlyphBatch.GetGlyphDescription (i);
                var charId = gd.CharIndex;
                // Each glyph's source rectangle is the batch frame's origin plus the glyph's
                // position inside the batch bitmap.
                var glyph = new Glyph (_texture, charId, 
                    new Rectangle (rgFrame.X + gd.OffsetInBitmapX, rgFrame.Y + gd.OffsetInBitmapY, 
                        gd.GlyphSizeWidth, gd.GlyphSizeHeight),
                    new Point (gd.GlyphOffsetX, gd.GlyphOffsetY - baseOffset),
                    new Size (gd.GlyphDimensionWidth, gd.GlyphDimensionHeight)
                );

                glyphs [i] = glyph;
            }

            return glyphs;
        }

        /// <summary>
        /// Called by GL context when the context has been lost.
        /// </summary>
        protected override void OnContextLost ()
        {
            // Without a tree, nothing is packed or uploaded until the context is ready again.
            _root = null;
        }

        /// <summary>
        /// Called by the GL context when the context is ready to use.
        /// </summary>
        protected override void OnContextReady ()
        {
            // The texture's contents did not survive the context loss, so every cached glyph and
            // all packing are discarded and rebuilt on demand. Changed makes maps and contexts
            // fetch new glyphs.
            _glyphs.Clear ();
            _root = new KdTree (new Rectangle (0, 0, _texture.Width, _texture.Height));
            _texture.ContextReady ();

            if (Changed != null)
                Changed ();
        }

    }
}
