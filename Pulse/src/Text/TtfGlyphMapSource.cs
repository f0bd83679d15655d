using Pulse.Graphics;
using Pulse.TtfFont;

namespace Pulse.Text
{
    /// <summary>
    /// A resource that can create a ttf glyph map.
    /// </summary>
    public class TtfGlyphMapSource : DisposableResource
    {
        readonly Platform.IPlatform _platform;
        readonly TtfGlyphSheet[] _glyphSheets;
        readonly TtfResource _ttfResource;

        /// <summary>
        /// The default size to use for a glyph sheet texture.
        /// </summary>
        public static Size DefaultTextureSize = new Size (512, 512);

        /// <summary>
        /// The size to create new glyph sheets with.
        /// </summary>
        public Size TextureSize;

        /// <summary>
        /// Create a TTF glyph map source from a ttf resource.
        /// </summary>
        /// <param name="ttfResource">Ttf resource to produce glyph maps from.</param>
        public TtfGlyphMapSource (TtfResource ttfResource, Platform.IPlatform platform)
        {
            // Slot 0 holds straight alpha and slot 1 holds premultiplied alpha. At most one sheet
            // of each kind exists per source, shared by every map it creates.
            _glyphSheets = new TtfGlyphSheet[2];      
            // TextureSize only applies to sheets not yet created. Existing sheets keep their size
            // until they enlarge themselves.
            TextureSize = DefaultTextureSize;
            _platform = platform;
            _ttfResource = ttfResource;
            _ttfResource.AddReference ();
        }

        readonly object _syncObject = new object ();

        /// <summary>
        /// Gets a glyph map that is backed by a texture with the given alpha
        /// premultiplication mode.
        /// </summary>
        /// <param name="premultAlpha">Premultiplication mode</param>
        /// <returns>A glyph map</returns>
        public TtfGlyphMap GetGlyphMap (bool premultAlpha)
        {
            var i = premultAlpha ? 1 : 0;
            TtfGlyphSheet glyphSheet;

            // The lock keeps two threads from each creating a sheet for the same slot.
            lock (_syncObject)
            {
                glyphSheet = _glyphSheets [i];

                if (glyphSheet == null)
                {
                    glyphSheet = new TtfGlyphSheet (SurfaceFormat.Alpha, TextureSize.Width, TextureSize.Height, premultAlpha, _platform);
                    // This is the source's own reference, released in Dispose. Each TtfGlyphMap
                    // adds another.
                    glyphSheet.AddReference ();
                    _glyphSheets [i] = glyphSheet;
                }
            }

            // Every call returns a new map that holds its own references, and the caller must
            // dispose it.
            return new TtfGlyphMap (glyphSheet, _ttfResource);
        }


        /// <summary>
        /// Release unmanaged and optionally managed resources.
        /// </summary>
        /// <param name="disposing">True if call is from managed dispose method.</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                if (_glyphSheets [0] != null)
                    _glyphSheets [0].Release ();
                if (_glyphSheets [1] != null)
                    _glyphSheets [1].Release ();
                _ttfResource.Release ();
            }

            base.Dispose (disposing);
        }
    }
}
