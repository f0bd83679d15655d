/*
 * Owns one FreeType library instance: the constructor initializes it through the native binding,
 * Handle exposes the raw pointer, and Dispose releases it.
 */
using System;

using Pulse.Internal.NativeBindings.FreeType;

namespace Pulse.TtfFont
{
    public class FreeTypeHandle : IDisposable
    {
        private readonly IntPtr _freeTypeLib;

        public FreeTypeHandle()
        {
            FT.FT_Init_FreeType(out _freeTypeLib);
        }

        public void Dispose()
        {
            FT.FT_Done_FreeType(_freeTypeLib);
        }

        public IntPtr Handle
        {
            get { return _freeTypeLib; }
        }
    }
}
