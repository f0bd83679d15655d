/*
 * Mirrors FreeType's outline callback table: four native function pointers, then the shift and
 * delta that FreeType applies to coordinates before each call.
 */
using System.Runtime.InteropServices;
using IntPtr = System.IntPtr;

namespace Pulse.Internal.NativeBindings.FreeType
{
    // struct FT_Outline_Funcs_
    // ft2build.h, freetype.h
    //see http://www.freetype.org/freetype2/docs/reference/ft2-outline_processing.html#FT_Outline
    internal struct OutlineFuncsRec
    {
        public IntPtr move_to;
        public IntPtr line_to;
        public IntPtr conic_to;
        public IntPtr cubic_to;
        internal int shift;
        internal IntPtr delta;

        /// <summary>
        /// The size is summed by hand rather than measured: on 64-bit this gives 8 * 4 + 4 + 8 = 44
        /// bytes.
        /// </summary>
        internal static int SizeInBytes { get { return IntPtr.Size * 4 + 4 + Marshal.SizeOf(typeof(IntPtr)); } }
    }
}
