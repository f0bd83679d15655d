/*
 * A file handle with path, name, existence, size and creation time, which opens as a Stream with a
 * mode, access and optional share flags.
 */
using System;
using System.IO;

namespace Solrivex.Common.FileSystem
{
    public interface IFile
    {
        string Path { get; }
        string Name { get; }
        bool Exists { get; }
        long Size { get; }
        DateTime CreationTime { get; }

        Stream Open(OpenFileMode mode, FileAccessMode access, FileShareMode shareMode);
        Stream Open(OpenFileMode mode, FileAccessMode access);

        void Delete();
    }
}
