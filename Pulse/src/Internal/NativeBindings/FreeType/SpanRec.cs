/*
 * Mirrors one FreeType span: a horizontal run of len pixels starting at x, all drawn with the same
 * coverage value from 0 to 255.
 */
using System.Runtime.InteropServices;

using IntPtr = System.IntPtr;


namespace Pulse.Internal.NativeBindings.FreeType {

    // struct FT_Span_
    // ft2build.h, freetype.h   
    //see http://www.freetype.org/freetype2/docs/reference/ft2-basic_types.html#FT_Span
    internal struct SpanRec
    {
        internal short x;
        internal ushort len;
        internal byte coverage;

        internal static int SizeInBytes { get { return Marshal.SizeOf(typeof(SpanRec)); } }
    }

}
