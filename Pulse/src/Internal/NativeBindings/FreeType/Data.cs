/*
 * Native pointer and length pair describing a memory block.
 */
using System.Runtime.InteropServices;

namespace Pulse.Internal.NativeBindings.FreeType;

[StructLayout(LayoutKind.Sequential)]
internal struct Data
{
    public nint pointer;
    public int length;
}
