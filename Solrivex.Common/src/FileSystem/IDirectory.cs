/*
 * A directory handle: path, existence, create, delete with a recursive option, nested file and
 * directory lookups, and listings of its children.
 */
using System.Collections.Generic;

namespace Solrivex.Common.FileSystem
{
    public interface IDirectory
    {
        string Path { get; }
        bool Exists { get; }

        void Create();
        void Delete(bool recursive);

        IFile GetFile(string path);
        IDirectory GetDirectory(string path);

        IEnumerable<IFile> GetFiles();
        IEnumerable<IDirectory> GetDirectories();
    }
}
