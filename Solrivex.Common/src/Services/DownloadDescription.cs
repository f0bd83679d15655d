/*
 * Holds an IDownloadTask, set at construction and replaceable later, as the base for machine
 * download descriptions.
 */
using Solrivex.Common.Downloading;

namespace Solrivex.Common.Services
{
    public class DownloadDescription
    {
        public DownloadDescription(IDownloadTask downloadTask)
        {
            Task = downloadTask;
        }

        public IDownloadTask Task { get; set; }
    }
}
