/*
 * Resolves path strings to files and directories. Named variables registered with a path can be
 * substituted into path strings.
 */
using Solrivex.Common.FileSystem;

namespace Solrivex.Common.Services
{
    public interface ILocalFileSystem
    {
        void RegisterVariable(string var, string path);

        IDirectory GetDirectory(string pathString);

        IFile GetFile(string pathString);

        string SubstituteVars(string pathString);
    }
}
