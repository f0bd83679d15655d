/*
 * A download history for avatars that can also be cleared.
 */
namespace Solrivex.Common.Downloading.Icons
{
    public interface IAvatarCache : IDownloadHistory
    {
        void Clear();
    }
}
