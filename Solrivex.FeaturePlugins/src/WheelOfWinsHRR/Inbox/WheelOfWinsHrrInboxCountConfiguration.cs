/*
 * Reports an inbox count of one when the high-roller wheel has a reward image URL that the
 * resource loader reports as existing, and zero otherwise.
 */
namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.Inbox
{
    using Features.FeatureSystem;

    public class WheelOfWinsHrrInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly WheelOfWinsHrrInboxRewardUrlGetter _inboxRewardUrlGetter;
        private readonly Features.InboxReward.IInboxRewardResourceLoader _inboxRewardResourceLoader;

        public int Count
        {
            get
            {
                var imageUrl = _inboxRewardUrlGetter.GetInboxRewardUrl();

                // Example: a URL whose resource the loader does not yet report keeps the count at
                // 0. The count turns to 1 once the loader reports the resource.
                if (string.IsNullOrEmpty(imageUrl) ||
                    !_inboxRewardResourceLoader.InboxRewardExistsByUrl(imageUrl))
                {
                    return 0;
                }

                return 1;
            }
        }

        public WheelOfWinsHrrInboxCountConfiguration(WheelOfWinsHrrInboxRewardUrlGetter inboxRewardUrlGetter,
                                                     Features.InboxReward.IInboxRewardResourceLoader
                                                         inboxRewardResourceLoader)
        {
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
        }
    }
}
