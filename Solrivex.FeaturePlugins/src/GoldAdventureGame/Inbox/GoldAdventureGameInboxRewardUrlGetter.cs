/*
 * Resolves the URL of the inbox reward resource from the service state. It returns null when the
 * feature is off or there is no state, prefers RewardCompensation.InboxResource when that is
 * non-empty, and otherwise falls back to the INBOX_RESOURCE entry of the compensation config
 * parameters, converted with ToString.
 */
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.Inbox
{
    public class GoldAdventureGameInboxRewardUrlGetter : IInboxRewardUrlGetter
    {
        private const string InboxKey = "INBOX_RESOURCE";

        private readonly IGoldAdventureGameService _featureManager;

        public GoldAdventureGameInboxRewardUrlGetter(IGoldAdventureGameService featureManager)
        {
            _featureManager = featureManager;
        }

        public string GetInboxRewardUrl()
        {
            if (!_featureManager.Enabled)
                return null;

            var state = _featureManager.State;
            if (state == null)
                return null;

            // An empty InboxResource is treated like a missing one and falls through to the config
            // lookup.
            var url = state.RewardCompensation?.InboxResource;
            if (!string.IsNullOrEmpty(url))
                return url;

            var configParams = state.CompensationCfg?.Params;
            if (configParams == null)
                return null;

            if (configParams.ContainsKey(InboxKey))
            {
                var urlObj = configParams[InboxKey];
                // A key present with a null value also yields null.
                return urlObj?.ToString();
            }

            return null;
        }
    }
}
