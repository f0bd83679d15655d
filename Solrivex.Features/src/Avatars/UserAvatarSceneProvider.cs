/*
 * Builds AvatarSceneView nodes from one of three sources: a numeric avatar id loaded as a custom
 * scene, a standalone avatar made from the user id, or a texture fetched through
 * IUserAvatarProvider. The Try methods use only what is available right away and may return null,
 * while the Get methods await the download or resource load. Each path goes through a Create
 * helper, which makes the view with IViewFactory, initializes it and gives it its content, and
 * then UpdateScaleIfNeeded scales the result to the requested size. When the current user's own
 * social id is seen in standalone authorization, it is drawn as a standalone avatar rather than
 * fetched.
 */
namespace Solrivex.Features.Avatars
{
    using System.Threading.Tasks;
    using Solrivex.Common.Downloading;
    using Solrivex.Common.Downloading.Icons;
    using Solrivex.Common.Services;
    using Solrivex.Common.View;
    using Solrivex.Features.Profile.UI.ChooseAvatar;
    using Pulse;
    using Pulse.Graphics;
    using Pulse.Scene;

    public class UserAvatarSceneProvider : IUserAvatarSceneProvider
    {
        private readonly IUserAvatarProvider _userAvatarProvider;
        private readonly IViewFactory _viewFactory;
        private readonly ICustomAvatarsResourceLoader _avatarsResourceLoader;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IUserInfoHolder _userInfoHolder;

        public UserAvatarSceneProvider(IUserAvatarProvider userAvatarProvider, ICustomAvatarsResourceLoader avatarsResourceLoader, IViewFactory viewFactory, IAuthorizationHolder authorizationHolder, IUserInfoHolder userInfoHolder)
        {
            _userAvatarProvider = userAvatarProvider;
            _viewFactory = viewFactory;
            _avatarsResourceLoader = avatarsResourceLoader;
            _authorizationHolder = authorizationHolder;
            _userInfoHolder = userInfoHolder;
        }

        /// <summary>
        /// Synchronous overload for an existing download task: a texture that is not ready yet
        /// gives null, because CreateSocialAvatar and UpdateScaleIfNeeded both pass null through.
        /// </summary>
        public Node TryGetIconNode(IDownloadTask download, Size avatarSize)
        {
            var icon = _userAvatarProvider.TryGetIcon(download);

            var avatarScene = CreateSocialAvatar(icon);

            UpdateScaleIfNeeded(avatarScene, avatarSize);

            return avatarScene;
        }

        /// <summary>
        /// Awaits the texture for the download task, then builds and scales it the same way as the
        /// synchronous overload.
        /// </summary>
        public async Task<Node> GetIconNode(IDownloadTask download, Size avatarSize)
        {
            var icon = await _userAvatarProvider.GetIcon(download);

            var avatarScene = CreateSocialAvatar(icon);

            UpdateScaleIfNeeded(avatarScene, avatarSize);

            return avatarScene;
        }

        /// <summary>
        /// Branch order matters: a parseable avatarId wins, then an empty socialId or the current
        /// user's own id in standalone mode gives a standalone avatar, and only otherwise is the
        /// cached texture looked up. For example, avatarId "7" gives custom avatar 7 even when
        /// socialId is set.
        /// </summary>
        public Node TryGetIconNode(string socialId, string userId, Size avatarSize, string avatarId = null)
        {
            AvatarSceneView avatarScene = null;
            var avatarIdParsed = ParseAvatarId(avatarId);

            if (avatarIdParsed.HasValue)
            {
                var icon = _avatarsResourceLoader.TryCreateCustomAvatar(avatarIdParsed.Value);
                avatarScene = CreateCustomAvatar(icon);
            }
            else if (string.IsNullOrEmpty(socialId) || (_userInfoHolder.User?.SocialId == socialId && _authorizationHolder.IsStandAlone))
            {
                avatarScene = CreateStandaloneAvatar(userId);
            }
            else
            {
                // Non-blocking lookup: a texture that has not downloaded yet gives a null scene
                // instead of waiting.
                var icon = _userAvatarProvider.TryGetIcon(socialId, avatarSize);
                avatarScene = CreateSocialAvatar(icon);
            }

            UpdateScaleIfNeeded(avatarScene, avatarSize);

            return avatarScene;
        }

        /// <summary>
        /// Uses the same branch order as the synchronous overload, except that notSocial also
        /// forces the standalone avatar. The texture branch passes url to the provider only when
        /// url is non-empty.
        /// </summary>
        public async Task<Node> GetIconNode(string socialId, string userId, Size avatarSize, string url = null, string avatarId = null, bool notSocial = false)
        {
            var avatarIdParsed = ParseAvatarId(avatarId);
            AvatarSceneView avatarScene;
            if (avatarIdParsed.HasValue)
            {
                var customIcon = await _avatarsResourceLoader.CreateCustomAvatar(avatarIdParsed.Value);
                avatarScene = CreateCustomAvatar(customIcon);
            }
            else if (string.IsNullOrEmpty(socialId) || (_userInfoHolder.User?.SocialId == socialId && _authorizationHolder.IsStandAlone) || notSocial)
            {
                avatarScene = CreateStandaloneAvatar(userId);
            }
            else
            {
                Texture2D icon;
                if (string.IsNullOrEmpty(url))
                {
                    // ConfigureAwait(false) lets the rest of this method, including view creation,
                    // continue on a thread other than the caller's.
                    icon = await _userAvatarProvider.GetIcon(socialId, avatarSize).ConfigureAwait(false);
                }
                else
                {
                    icon = await _userAvatarProvider.GetIcon(socialId, avatarSize, url).ConfigureAwait(false);
                }

                avatarScene = CreateSocialAvatar(icon);
            }

            UpdateScaleIfNeeded(avatarScene, avatarSize);

            return avatarScene;
        }

        public void StartDownloadingIcon(string socialId, Size avatarSize)
        {
            _userAvatarProvider.StartDownloadingIcon(socialId, avatarSize);
        }

        /// <summary>
        /// Unlike the other paths, this one sets no bounding rectangles and applies no scaling.
        /// </summary>
        public async Task<Node> GetIconNodeByUrl(string avatarUrl)
        {
            var texture = await _userAvatarProvider.FindIconByUrl(avatarUrl);

            var avatarScene = _viewFactory.CreateView<AvatarSceneView>();

            avatarScene.Initialize();
            avatarScene.SetFacebookAvatar(texture);

            return avatarScene;
        }

        /// <summary>
        /// A null userId gives null, which callers passing null as userId get whenever the
        /// standalone branch is chosen. An empty string still produces an avatar.
        /// </summary>
        public AvatarSceneView CreateStandaloneAvatar(string userId)
        {
            if (userId == null)
            {
                return null;
            }

            var avatarScene = _viewFactory.CreateView<AvatarSceneView>();
            avatarScene.Initialize();
            avatarScene.SetStandaloneAvatar(userId);

            return avatarScene;
        }

        /// <summary>
        /// A null icon gives null. Both bounding rectangles are set to the texture's pixel size
        /// before Initialize runs.
        /// </summary>
        private AvatarSceneView CreateSocialAvatar(Texture2D icon)
        {
            if (icon == null)
            {
                return null;
            }

            var avatarScene = _viewFactory.CreateView<AvatarSceneView>();
            avatarScene.SceneRoot.BoundingRect = new Rectangle(0, 0, icon.Width, icon.Height);
            avatarScene.BoundingRect = new Rectangle(0, 0, icon.Width, icon.Height);
            avatarScene.Initialize();
            avatarScene.SetFacebookAvatar(icon);

            return avatarScene;
        }

        private AvatarSceneView CreateCustomAvatar(Node avatar)
        {
            if (avatar == null)
            {
                return null;
            }

            var avatarScene = _viewFactory.CreateView<AvatarSceneView>();
            avatarScene.Initialize();
            avatarScene.SetSceneAvatar(avatar);

            return avatarScene;
        }

        /// <summary>
        /// Scales each axis so the avatar's own AvatarSize maps onto avatarSize. For example, a
        /// 100x100 avatar requested at 50x80 gets scale (0.5, 0.8). A null avatar or Size.Empty
        /// leaves the transform unchanged.
        /// </summary>
        public void UpdateScaleIfNeeded(AvatarSceneView avatar, Size avatarSize)
        {
            if (avatar != null && !avatarSize.Equals(Size.Empty))
            {
                avatar.TransformModel.Scale = new Vector2D((float)avatarSize.Width / avatar.AvatarSize.Width, (float)avatarSize.Height / avatar.AvatarSize.Height);
            }
        }

        public void RemoveDownloadByUrl(string userId, string avatarUrl)
        {
            _userAvatarProvider.RemoveDownloadByUrl(userId, avatarUrl);
        }

        /// <summary>
        /// Null, empty or non-numeric text gives null, which keeps callers out of the custom-avatar
        /// branch. For example, "12" gives 12 and "abc" gives null.
        /// </summary>
        private int? ParseAvatarId(string avatar)
        {
            int? avatarId = null;
            if (int.TryParse(avatar, out var result))
            {
                avatarId = result;
            }

            return avatarId;
        }
    }
}
