/*
 * Native bitmap record: row count, width, pitch, pixel buffer pointer, gray levels, pixel mode and
 * palette fields, kept in native field order.
 */
using System.Runtime.InteropServices;

namespace Pulse.Internal.NativeBindings.FreeType;

[StructLayout(LayoutKind.Sequential)]
internal struct BitmapRec
{
    internal int rows;
    internal int width;
    internal int pitch;

    internal nint buffer;

    internal short num_grays;
    internal Pixel_Mode pixel_mode;
    internal byte palette_mode;

    internal nint palette;
}
