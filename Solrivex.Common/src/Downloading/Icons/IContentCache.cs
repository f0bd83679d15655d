/*
 * Gives content managers for a zip file or a directory, releases them by path, and creates zip
 * storage.
 */
using Pulse.Content;
using Pulse.Storage;

namespace Solrivex.Common.Downloading.Icons
{
    public interface IContentCache
    {
        IContentManager GetContentManagerFromZip(string zipFile);
        IContentManager GetContentManager(string contentDir);
        void ReleaseContentManager(string contentPath);

        ZipStorage CreateZipStorage(string zipFile);
    }
}
