using System;
using System.Runtime.InteropServices;

namespace Pulse.Internal.NativeBindings.FreeType
{
    /// <summary>
    /// Field order must match the native vector: x, then y.
    /// </summary>
    public struct Vector
    {
        public Int32 x;
        public Int32 y;
        internal static int SizeInBytes { get { return Marshal.SizeOf(typeof(Vector)); } }
    }
}
