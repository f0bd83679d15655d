/*
 * Builds avatar download tasks by URL, or by social id and size, and rewrites popup resource URLs.
 */
using Pulse;

namespace Solrivex.Common.Downloading.Icons
{
    public interface IDownloadTaskCreator
    {
        DownloadTask GetAvatarByUrlTask(string id, string uri);
        DownloadTask GetAvatarBySocialIdTask(string socialId, Size size);

        string SubstituteUrlTemplateForPopupResource(string url);
    }
}
