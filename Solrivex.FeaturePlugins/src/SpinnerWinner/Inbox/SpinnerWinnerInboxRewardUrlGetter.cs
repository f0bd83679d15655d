/*
 * Gives the inbox reward resource URL for the current campaign. It returns null when the feature
 * is disabled, when there is no state, when state.Coins lacks a numeric "coins" entry, or when
 * InboxResource is empty.
 */
using Solrivex.FeaturePlugins.SpinnerWinner.Services;
using Solrivex.Features.InboxReward;
using JetBrains.Annotations;

namespace Solrivex.FeaturePlugins.SpinnerWinner.Inbox
{
    public class SpinnerWinnerInboxRewardUrlGetter : IInboxRewardUrlGetter
    {
        private readonly ISpinnerWinnerService _featureManager;

        public SpinnerWinnerInboxRewardUrlGetter([NotNull]ISpinnerWinnerService featureManager)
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

            // The parsed number is discarded; only whether the value converts to a double matters.
            // For example, "250" passes, while "abc" or a missing key returns null.
            if (state.Coins == null || !state.Coins.TryGetValue("coins", out var coinsObj) ||
                !Solrivex.Common.Util.DoubleConverter.TryConvert(coinsObj.ToString(), out double _))
            {
                return null;
            }

            var url = state.InboxResource;
            if (string.IsNullOrEmpty(url))
                return null;
                
            return url;
        }
    }
}
