/*
 * Native bounding box with pointer-sized coordinates, laid out sequentially for interop.
 */
using System.Runtime.InteropServices;

namespace Pulse.Internal.NativeBindings.FreeType;

[StructLayout(LayoutKind.Sequential)]
internal struct BBoxRec
{
    internal nint xMin, yMin;
    internal nint xMax, yMax;
}
