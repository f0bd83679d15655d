/*
 * Resolves the inbox reward resource URL from the manager's current state, returning null when the
 * feature is off, no state is loaded, or the state carries no inbox resource.
 */
using Solrivex.Features.InboxReward;
using Solrivex.FeaturePlugins.WheelOfWins.Services;

namespace Solrivex.FeaturePlugins.WheelOfWins.Inbox
{
    public class WheelOfWinsInboxRewardUrlGetter : IInboxRewardUrlGetter
    {
        private readonly IWheelOfWinsManager _featureManager;

        public WheelOfWinsInboxRewardUrlGetter(IWheelOfWinsManager featureManager)
        {
            _featureManager = featureManager;
        }

        public string GetInboxRewardUrl()
        {
            if (!_featureManager.Enabled) return null;
            var headlineState = _featureManager.State;
            if (headlineState == null) return null;
            // A missing RewardCompensation yields null through ?., and an empty URL is also turned
            // into null below.
            var url = headlineState.RewardCompensation?.InboxResource;
            if (string.IsNullOrEmpty(url)) return null;
            return url;
        }
    }
}
