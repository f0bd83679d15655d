/*
 * Extends the image loader with avatar lookups keyed by a UserDTO or a social id plus a Size,
 * along with readiness checks, a synchronous TryGetIcon, a call to start a download, and removal
 * by user id and URL.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Graphics;

namespace Solrivex.Common.Downloading.Icons
{
    public interface IUserAvatarProvider : IImageLoader
    {
        Task<Texture2D> GetIcon(UserDTO user, Size size);
        bool IsIconReady(UserDTO user, Size size);

        bool IsIconReady(string socialId, Size size);
        Task<Texture2D> GetIcon(string socialId, Size size);
        /// <summary>
        /// This overload also takes a URL, unlike the two-argument GetIcon.
        /// </summary>
        Task<Texture2D> GetIcon(string socialId, Size avatarSize, string url);
        Texture2D TryGetIcon(string socialId, Size avatarSize);

        void StartDownloadingIcon(string socialId, Size avatarSize);

        void RemoveDownloadByUrl(string userId, string avatarUrl);
    }
}
