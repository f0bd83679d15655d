/*
 * Share flags, combinable with |; their numbers match System.IO.FileShare.
 */
using System;

namespace Solrivex.Common.FileSystem
{
    [Flags]
    public enum FileShareMode
    {
        None = 0,
        Read = 1,
        Write = 2,
        ReadWrite = Read | Write,
        Delete = 4,
        Inheritable = 16,
    }
}
