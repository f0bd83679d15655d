/*
 * Download priority, numbered Low 0, Medium 1 and High 2.
 */
namespace Solrivex.Common.Downloading
{
    public enum DownloadPriority
    {
        Low,
        Medium,
        High
    }
}
