/*
 * Picks the inbox reward resource URL from the Clover Chase service state, or null when there is
 * nothing to show.
 */
using Solrivex.FeaturePlugins.CloverChase.Services;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.CloverChase.Inbox
{
    public class CloverChaseInboxRewardUrlGetter : IInboxRewardUrlGetter
    {
        private readonly ICloverChaseService _featureManager;
        
        public CloverChaseInboxRewardUrlGetter(ICloverChaseService featureManager)
        {
            _featureManager = featureManager;
        }

        public string GetInboxRewardUrl()
        {
            // Checks run in order and stop at the first failure: feature disabled, no state, time
            // to end at or below zero seconds (for example 0 returns null), no reward
            // compensation, or an empty resource. An empty resource yields null rather than an
            // empty string.
            if (!_featureManager.Enabled) return null;

            var state = _featureManager.State;

            if (state == null) return null;
            
            if (_featureManager.TimeToEnd.TotalSeconds <= 0 ) return null;

            var rewardCompensation = state.RewardCompensation;
            
            if (rewardCompensation == null) return null;
            
            var inboxResource = rewardCompensation.InboxResource;

            if (string.IsNullOrEmpty(inboxResource)) return null;
            
            return inboxResource;
        }
    }
}
