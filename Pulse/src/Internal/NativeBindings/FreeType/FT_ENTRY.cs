using System.Runtime.InteropServices;
using IntPtr = System.IntPtr;
using UIntPtr = System.UIntPtr;

namespace Pulse.Internal.NativeBindings.FreeType
{
    // struct FT_Bitmap_Size_
    // ft2build.h, freetype.h
    //see http://www.freetype.org/freetype2/docs/reference/ft2-font_formats.html#FT_Bitmap_Size
    internal struct BitmapSizeRec
    {
        internal short height;                          /* The height in pixels. */
        internal short width;                           /* The width in pixels.  */
        /// <summary>
        /// Values are in 26.6 fixed point, so 12 pixels is stored as 12 * 64 = 768.
        /// </summary>
        internal IntPtr size;    /* The nominal size in 26.6 fractional points.   */
        internal IntPtr x_ppem;                 /* Horizontal pixels per EM. */
        internal IntPtr y_ppem;                 /* Vertical pixels per EM.   */

        internal static int SizeInBytes { get { return Marshal.SizeOf(typeof(BitmapSizeRec)); } }
    }

    // struct FT_Parameter
    // ft2build.h, freetype.h
    // see http://www.freetype.org/freetype2/docs/reference/ft2-parameter_tags.html#FT_Parameter
    internal struct ParameterRec
    {
        /// <summary>
        /// Four ASCII characters packed into one integer, most significant byte first.
        /// </summary>
        internal UIntPtr tag;       /* A four-byte identification tag.         */
        /// <summary>
        /// What this points to depends on the tag.
        /// </summary>
        internal IntPtr data;       /* A pointer to the parameter data.        */

        internal static int SizeInBytes { get { return Marshal.SizeOf(typeof(ParameterRec)); } }
    }
}
