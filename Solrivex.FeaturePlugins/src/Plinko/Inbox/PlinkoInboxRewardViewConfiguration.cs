/*
 * Fills the Plinko inbox reward view with the prize from the last won round and, when present, the
 * first gift of the reward compensation. The base class is built with a URL getter resolved from
 * the Autofac scope. The gift view comes from the resource loader and is configured through the
 * bundle parameter helper. A "gifts_coins" or "coins" event tells the view which layout to use.
 */
using Autofac;
using Solrivex.Common.Util;
using Solrivex.Features.InboxReward;
using Solrivex.Features.Common.BundleItems;
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Plinko.Dto;
using Pulse.Scene;
using System;
using System.Linq;

namespace Solrivex.FeaturePlugins.Plinko.Inbox
{
    public class PlinkoInboxRewardViewConfiguration : InboxRewardViewConfigurationBase<PlinkoFeature>
    {
        private readonly IPlinkoService _featureManager;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;

        public PlinkoInboxRewardViewConfiguration(IPlinkoService featureManager, IInboxRewardResourceLoader inboxRewardResourceLoader, IBundleItemParameterHelper parameterHelper, ILifetimeScope lifetimeScope) 
            : base(lifetimeScope.Resolve<PlinkoInboxRewardUrlGetter>(), inboxRewardResourceLoader)
        {
            _featureManager = featureManager;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _parameterHelper = parameterHelper;
        }

        /// <summary>
        /// Requires State and its WonByRound to be non-null, since both are read without checks.
        /// </summary>
        public override void FillInboxRewardItem(InboxRewardView view, string url)
        {
            var state = _featureManager.State;

            var wonStateDTO = state.WonByRound.LastOrDefault();

            // With no rounds, or a null prize, the shown amount is 0.
            var wonCoins = wonStateDTO?.Prize ?? 0;
            // The prize is rounded before formatting; for example, 1234.6 becomes 1235.
            view.CoinsText.Text = NumberFormatter.FormatCoinsShortTwoDigits(Math.Round(wonCoins), 1000);

            var gifts = state.RewardCompensation;

            // Only the first gift is displayed and any further gifts are ignored.
            if (gifts?.Gifts != null && gifts.Gifts.Count > 0)
            {
                view.Gifts.SendEventIfNeeded("gifts_coins");

                var gift = gifts.Gifts[0];
                var currencyType = gift.CurrencyType;
                var currencyParams = gift.CurrencyParams;

                // If the loader returns null, the "gifts_coins" event has already been sent but
                // the holder stays empty.
                var giftView = _inboxRewardResourceLoader.CreateExtraPurchaseItemView(url, currencyType);

                if (giftView != null)
                {
                    giftView.Initialize();
                    // A null gift value is passed as 0.
                    _parameterHelper.SetRewardCollectibleItem(currencyType, giftView, currencyParams, gift.Value ?? 0);
                    view.GiftHolder_0.AddChild(giftView);

                    // The search runs after the gift view is added, so an "amount" node inside it
                    // can be found; if none exists, the count text is left as is.
                    var countText = view.GiftHolder_0.FindById<TextRendererNode>("amount");
                    if (countText != null)
                    {
                        countText.Text = _parameterHelper.GetCountText(gift);
                    }
                }
            }
            else
            {
                view.Gifts.SendEventIfNeeded("coins");
            }
        }
    }
}
