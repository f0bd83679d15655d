/*
 * Produces the inbox reward image URL for the high-roller wheel. It returns null when the feature
 * is disabled, has no state, has no reward compensation or the resource URL is empty.
 */
namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.Inbox
{
    using Services;
    using Solrivex.Features.InboxReward;

    public class WheelOfWinsHrrInboxRewardUrlGetter : IInboxRewardUrlGetter
    {
        private readonly IWheelOfWinsHrrManager _featureManager;

        public WheelOfWinsHrrInboxRewardUrlGetter(IWheelOfWinsHrrManager featureManager)
        {
            _featureManager = featureManager;
        }

        public string GetInboxRewardUrl()
        {
            if (!_featureManager.Enabled)
            {
                return null;
            }

            var state = _featureManager.State;
            if (state == null)
            {
                return null;
            }

            var url = state.RewardCompensation?.InboxResource;
            // An empty string becomes null, so callers get either a usable URL or null.
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }

            return url;
        }
    }
}
