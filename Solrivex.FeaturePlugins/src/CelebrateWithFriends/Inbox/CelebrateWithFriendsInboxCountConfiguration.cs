using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.FeaturePlugins.CelebrateWithFriends.Inbox
{
    public class CelebrateWithFriendsInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

        public CelebrateWithFriendsInboxCountConfiguration(ICelebrateWithFriendsService celebrateWithFriendsService)
        {
            _celebrateWithFriendsService = celebrateWithFriendsService;
        }

        /// <summary>
        /// The same items CelebrateFriendGiftInboxViewConfiguration shows: one per received gift
        /// group and one per sent gift.
        /// </summary>
        public int Count => _celebrateWithFriendsService.Enabled
            ? _celebrateWithFriendsService.GetReceivedGifts().Count + _celebrateWithFriendsService.GetSentGifts().Count
            : 0;
    }
}
