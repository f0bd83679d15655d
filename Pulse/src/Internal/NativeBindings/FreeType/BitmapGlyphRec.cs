/*
 * Native bitmap glyph record: the base glyph, left and top offsets, then the bitmap, in sequential
 * layout.
 */
using System.Runtime.InteropServices;

namespace Pulse.Internal.NativeBindings.FreeType;

[StructLayout(LayoutKind.Sequential)]
internal struct BitmapGlyphRec
{
    internal GlyphRec root;
    internal int left;
    internal int top;
    internal BitmapRec bitmap;
}
