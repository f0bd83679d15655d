/*
 * Returns file or directory handles for a path.
 */
namespace Solrivex.Common.FileSystem
{
    public interface IDeviceFileSystem
    {
        IFile GetFile(string path);
        IDirectory GetDirectory(string path);
    }
}
