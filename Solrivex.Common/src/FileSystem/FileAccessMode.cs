/*
 * File access flags; their numbers equal those of System.IO.FileAccess.
 */
using System;

namespace Solrivex.Common.FileSystem
{
    [Flags]
    public enum FileAccessMode
    {
        Read = 1,
        Write = 2,
        ReadWrite = Read | Write,
    }
}
