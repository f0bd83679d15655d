using System.IO;
using System.Runtime.InteropServices;

namespace Pulse.TtfFont
{
    /// <summary>
    /// A resource that can create instances of TtfFont's using the FreeType library.
    /// </summary>
    public sealed class FreeTypeResource : TtfResource
    {
        /// <summary>
        /// The font bytes are kept alive here and pinned below, because each created font receives
        /// only a raw address and length.
        /// </summary>
        readonly byte[] _fontData;
        FreeTypeHandle _handle;
        GCHandle _dataHandle;

        /// <summary>
        /// Determine if a stream contents are compatible with this resource type.
        /// </summary>
        /// <param name="st">A stream to test the contents of.</param>
        /// <returns>True if the stream content is compatible.</returns>
        public static bool IsCompatible (Stream st)
        {
            // The first five bytes of the stream must match this sequence exactly; any mismatch
            // reports the stream as incompatible.
            byte[] requiredBytes = { 0, 1, 0, 0, 0 };
            var actualBytes = new byte[5];

            // Reading advances the stream position, so a caller that reuses the stream afterwards
            // must rewind it first.
            st.Read (actualBytes, 0, 5);

            var compatible = true;

            for (var i = 0; i < requiredBytes.Length && compatible; i++)
            {
                compatible = requiredBytes[i] == actualBytes[i];
            }

            return compatible;
        }

        /// <summary>
        /// Create a TTF resource from a stream containing a font.
        /// </summary>
        /// <param name="stream">A stream to create the resource from.</param>
        /// <returns>A TTF resource.</returns>
        public static FreeTypeResource FromStream (Stream stream)
        {
            return new FreeTypeResource (stream.ToByteArray ());
        }

        /// <summary>
        /// Create a TtfFont using the FreeType library.
        /// </summary>
        /// <param name="fontData">Byte array containing a font.</param>
        public FreeTypeResource (byte[] fontData)
        {
            _handle = new FreeTypeHandle ();
            // This resource holds one reference on the library handle, and Dispose gives it back.
            _handle.AddReference ();
            _fontData = fontData;
            // Pinning keeps the array at a fixed address, so the pointer handed to each
            // FreeTypeFont stays valid until Dispose frees the pin.
            _dataHandle = GCHandle.Alloc (_fontData, GCHandleType.Pinned);
        }

        /// <summary>
        /// Create a glyph generator instance.
        /// </summary>
        /// <returns>A glyph generator instance.</returns>
        public override ITtfFont CreateTtfFont ()
        {
            // Once Dispose has freed the pin, this returns null instead of a font that points at
            // unpinned memory.
            return (this._dataHandle.IsAllocated) ? 
                   new FreeTypeFont (_handle, _dataHandle.AddrOfPinnedObject (), _fontData.Length) : 
                   null;
        }

        /// <summary>
        /// Release unmanaged and optionally managed resources.
        /// </summary>
        /// <param name="disposing">True if called from <see cref="Pulse.Disposable.Dispose()"/></param>
        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                _dataHandle.Free ();
                _handle.Release ();
                _handle = null;
            }

            base.Dispose (disposing);
        }
    }
}
