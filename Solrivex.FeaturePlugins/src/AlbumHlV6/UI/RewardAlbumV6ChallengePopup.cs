using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.AlbumHlV6.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    /// <summary>
    /// The popup that pays the reward for completing every album of the season.
    /// </summary>
    public class RewardAlbumV6ChallengePopup : AlbumHlPopupsCompleteAlbumsViewBase
    {
        public RewardAlbumV6ChallengePopup(Node root) : base(root)
        {
        }

        public bool SharingChecked => ShareChb.Down;

        /// <summary>
        /// The state is set asynchronously on the game context, so it can land after this call returns.
        /// </summary>
        public void ShowSharingCheckbox(bool sharingDefault)
        {
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                ShareChb.SendEvent("up");
                ShareChb.Down = sharingDefault;
            });
        }
    }
}
