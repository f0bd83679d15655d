/*
 * Mirrors FreeType's raster parameter block, laid out in field order: the target and source
 * buffers, flags, the span and bit callbacks as native function pointers, a user pointer passed
 * back to those callbacks, and an inline clipping box.
 */
using System.Runtime.InteropServices;

using IntPtr = System.IntPtr;


namespace Pulse.Internal.NativeBindings.FreeType {

    // struct FT_Raster_Params_
    // ft2build.h, freetype.h   
    //see http://www.freetype.org/freetype2/docs/reference/ft2-basic_types.html#FT_Raster_Params
    internal struct RasterParamsRec
    {
        internal IntPtr target;
        internal IntPtr source;
        public int flags;
        public IntPtr gray_spans;
        public IntPtr black_spans;
        public IntPtr bit_test;
        public IntPtr bit_set;
        public IntPtr user;
        internal BBoxRec clip_box;

        internal static int SizeInBytes { get { return Marshal.SizeOf(typeof(RasterParamsRec)); } }
    }

}
