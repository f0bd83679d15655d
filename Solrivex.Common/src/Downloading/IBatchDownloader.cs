/*
 * A downloader that can be started and stopped and reports whether it is running.
 */
namespace Solrivex.Common.Downloading
{
    public interface IBatchDownloader
    {
        void Start();
        void Stop();

        bool IsRunning { get; }
    }
}
