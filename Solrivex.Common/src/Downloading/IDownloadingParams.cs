/*
 * Supplies two integer sizes for downloading: the buffer size and the chunk size.
 */
namespace Solrivex.Common.Downloading
{
    public interface IDownloadingParams
    {
        int BufferSize { get; }
        int ChunkSize { get; }        
    }
}
