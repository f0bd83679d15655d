/*
 * Download states; Unknown comes first, so it is the default.
 */
namespace Solrivex.Common.Downloading
{
    public enum DownloadState
    {
        Unknown,
        Failed,
        NotFound,
        Downloading,
        Suspended,
        Completed
    }
}
