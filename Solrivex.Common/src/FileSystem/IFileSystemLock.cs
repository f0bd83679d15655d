/*
 * Locks a file and returns an IDisposable, suited to a using block.
 */
using System;

namespace Solrivex.Common.FileSystem
{
    public interface IFileSystemLock
    {
        IDisposable Lock(IFile file);
    }
}
