/*
 * Holds bufferingLevel sets of textures and cycles through them, uploading pixel data into the
 * next set on each call. The public constructors turn their size, format and alpha arguments into
 * per-index lambdas for the protected constructor. That constructor creates every texture up front
 * and rounds sizes up to powers of two when the device lacks non-power-of-two support.
 * SetTextureData advances to the next set and uploads into it, and GetTextures returns that set.
 * Disposing frees the textures of every set.
 */
using System;

namespace Pulse.Graphics
{
    public class BufferedTexturesManager : Disposable
    {
        private readonly Texture2D[][] _textures;
        private readonly int _bufferingLevel;
        private readonly Size[] _nonAdjustedSizes;
        private int _currentTextureSet;

        #region Interface

        /// <summary>
        /// Call SetTextureData first: the index starts at -1, which is out of range here.
        /// </summary>
        public Texture2D[] GetTextures()
        {
            return _textures[_currentTextureSet];
        }

        /// <summary>
        /// All textures share one format and alpha flag, and there is one texture per entry in
        /// sizes.
        /// </summary>
        public BufferedTexturesManager(IGraphicsDevice device, int bufferingLevel, SurfaceFormat format,
            bool premultipliedAlpha, params Size[] sizes)
            : this(device, bufferingLevel, sizes.Length, sizes.Length, i => sizes[i], i => format, i => premultipliedAlpha)
        { }

        /// <summary>
        /// sizes and formats must have equal lengths. premultipliedAlpha is read at the same
        /// indices, so it needs at least that many entries.
        /// </summary>
        public BufferedTexturesManager(IGraphicsDevice device, int bufferingLevel, Size[] sizes,
            SurfaceFormat[] formats, bool[] premultipliedAlpha)
            : this(device, bufferingLevel, sizes.Length, formats.Length, i => sizes[i], i => formats[i], i => premultipliedAlpha[i])
        { }

        /// <summary>
        /// Creates textureCount textures that all share one size, format and alpha flag.
        /// </summary>
        public BufferedTexturesManager(IGraphicsDevice device, int bufferingLevel, int textureCount, Size size,
            SurfaceFormat format, bool premultipliedAlpha)
            : this(device, bufferingLevel, textureCount, textureCount, i => size, i => format, i => premultipliedAlpha)
        { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var texureSet in _textures)
                    foreach (var texture in texureSet)
                        texture.Dispose();
            }
        }

        #endregion

        #region Private members

        /// <summary>
        /// Returns the smallest power of two that is at least number: 100 gives 128, 64 stays 64,
        /// and 0 or a negative gives 1.
        /// </summary>
        private int Pow2Adjust(int number)
        {
            var val = 1;
            while (val < number)
                val <<= 1;
            return val;
        }

        protected BufferedTexturesManager(IGraphicsDevice device, int bufferingLevel, int textureCount, int formatsCount,
            Func<int, Size> getSize, Func<int, SurfaceFormat> getFormat, Func<int, bool> getAlphaInfo)
        { 
            // Rejects a buffering level below 1 or a texture count that differs from the format
            // count.
            if (bufferingLevel < 1 || textureCount != formatsCount) throw new ArgumentException();
            _bufferingLevel = bufferingLevel;
            // Starts at -1 so that the first SetTextureData call lands on set 0.
            _currentTextureSet = -1;
            _textures = new Texture2D[bufferingLevel][];
            var adjustSizesToPow2 = (device.Info.Capabilities & GraphicsDeviceCapabilities.NonPow2Textures) == 0;
            _nonAdjustedSizes = new Size[textureCount];

            for (var t = 0; t < bufferingLevel; ++t)
            {
                _textures[t] = new Texture2D[textureCount];
                for (var i = 0; i < textureCount; ++i)
                {
                    var size = getSize(i);
                    // The requested size is kept for uploads. Each set writes the same value
                    // again.
                    _nonAdjustedSizes[i] = size;
                    if (adjustSizesToPow2)
                    {
                        size.Width = Pow2Adjust(size.Width);
                        size.Height = Pow2Adjust(size.Height);
                    }
                    _textures[t][i] = device.CreateTexture<Texture2D>(getFormat(i), size.Width, size.Height, getAlphaInfo(i), IntPtr.Zero);
                }
            }
        }
        #endregion

        #region Public members
        public void SetTextureData(params IntPtr[] textureData)
        {
            // Round robin: with bufferingLevel 3, successive calls use sets 0, 1, 2, 0 and so on.
            _currentTextureSet = (_currentTextureSet + 1) % _bufferingLevel;
            for (var i = 0; i < _textures[_currentTextureSet].Length; ++i)
            {
                // Writes only the requested region at the texture origin, so a 100x60 image fills
                // the top-left of a 128x64 texture. textureData needs one pointer per texture.
                _textures[_currentTextureSet][i].SetSubData(textureData[i], 0, 0, _nonAdjustedSizes[i].Width, _nonAdjustedSizes[i].Height);
            }
        }
        #endregion
    }
}
