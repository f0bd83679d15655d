using System;
using System.Runtime.InteropServices;

namespace Pulse.Internal.NativeBindings.FreeType
{
    /// <summary>
    /// Field order must match the native vector: x, then y. Each is an FT_Pos, a native long, so
    /// nint keeps the layout on 64-bit systems too.
    /// </summary>
    public struct Vector
    {
        public nint x;
        public nint y;
        internal static int SizeInBytes { get { return Marshal.SizeOf(typeof(Vector)); } }
    }
}
