/*
 * Native character map record pairing a face pointer with its encoding and its platform and
 * encoding ids.
 */
using System.Runtime.InteropServices;

namespace Pulse.Internal.NativeBindings.FreeType;

[StructLayout(LayoutKind.Sequential)]
internal struct CharMapRec
{
    internal nint face;
    internal Encoding encoding;
    internal ushort platform_id;
    internal ushort encoding_id;
}
