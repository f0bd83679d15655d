namespace Solrivex.Common.Downloading
{
    /// <summary>
    /// Sizes FileDownloader works with: it asks the server for ChunkSize bytes per request and
    /// copies them through a buffer of BufferSize bytes.
    /// </summary>
    public class DownloadingParams : IDownloadingParams
    {
        public int BufferSize => 64 * 1024;

        public int ChunkSize => 1024 * 1024;
    }
}
