/*
 * Declares how avatar icon scene nodes are obtained: from a download task, from social and user
 * ids, or from a URL. The Try variants return a node synchronously and the others return it
 * asynchronously. It also declares starting a download, removing one and adjusting an avatar's
 * scale.
 */
using Solrivex.Common.Downloading;
using Pulse;
using Pulse.Scene;
using Solrivex.BaseViews;
using System.Threading.Tasks;

namespace Solrivex.Features.Avatars
{
    public interface IUserAvatarSceneProvider
    {
        Node TryGetIconNode(IDownloadTask download, Size avatarSize);

        Task<Node> GetIconNode(IDownloadTask download, Size avatarSize);

        Node TryGetIconNode(string socialId, string userId, Size avatarSize, string avatarId);

        Task<Node> GetIconNode(string socialId, string userId, Size avatarSize, string url = null, string avatarId = null, bool notSocial = false);

        void StartDownloadingIcon(string socialId, Size avatarSize);

        Task<Node> GetIconNodeByUrl(string avatarUrl);

        void UpdateScaleIfNeeded(AvatarSceneView avatar, Size avatarSize);

        void RemoveDownloadByUrl(string userId, string avatarUrl);
    }
}
