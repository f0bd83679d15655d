/*
 * Fills one inbox reward entry for the challenge feature from the challenge manager's current
 * config info. It writes the coin reward as short text. When the reward compensation carries
 * gifts, it builds a view for the first gift only and places it in the first gift holder. The
 * Gifts node gets a different event name in each branch.
 */
using System;
using Autofac;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.InboxReward;
using Pulse.Scene;
using Solrivex.Network.Api.Challenge.Dto;
using Math = System.Math;
using Solrivex.Features.Challenges.Services;

namespace Solrivex.FeaturePlugins.Challenge.Inbox
{
    /// <summary>
    /// The base class is given a URL getter resolved from the lifetime scope and the same resource
    /// loader that is kept here for building gift views.
    /// </summary>
    public class ChallengeInboxRewardViewConfiguration : InboxRewardViewConfigurationBase<ChallengeFeature>
    {
        private readonly IChallengeManager _featureManager;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;

        public ChallengeInboxRewardViewConfiguration(
            IChallengeManager featureManager,
            IInboxRewardResourceLoader inboxRewardResourceLoader,
            IBundleItemParameterHelper parameterHelper,
            ILifetimeScope lifetimeScope
            ) : base(lifetimeScope.Resolve<ChallengeInboxRewardUrlGetter>(), inboxRewardResourceLoader)
        {
            _featureManager = featureManager;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _parameterHelper = parameterHelper;
        }


        public override void FillInboxRewardItem(InboxRewardView view, string url)
        {
            var data = _featureManager.Config.Info;
            
            // A missing reward counts as zero, so a formatted zero is shown instead of an error.
            var coinsAmount = data.Reward ?? 0;
            // Math.Round drops the fraction before formatting, e.g. 1234.6 becomes 1235.
            view.CoinsText.Text = NumberFormatter.FormatCoinsShortTwoDigits(Math.Round(coinsAmount), 1000);

            var compensation = data.RewardCompensation;

            // A null compensation, a null gift list or an empty list all take the coins-only
            // branch; with several gifts, only index 0 is used.
            if (compensation?.Gifts != null && compensation.Gifts.Count > 0)
            {
                view.Gifts.SendEventIfNeeded("gifts_coins");

                var bundleItemDTO = compensation.Gifts[0];
                var currency = bundleItemDTO.CurrencyType;
                var currencyParams = bundleItemDTO.CurrencyParams;

                // The loader may return null; then no gift view is added, though the "gifts_coins"
                // event has already been sent.
                var offerItem = _inboxRewardResourceLoader.CreateExtraPurchaseItemView(url, currency);

                if (offerItem != null)
                {
                    // Initialize runs before the helper sets the collectible parameters and before
                    // the view joins the holder; a missing Value is passed as zero.
                    offerItem.Initialize();
                    _parameterHelper.SetRewardCollectibleItem(currency, offerItem, currencyParams, bundleItemDTO.Value ?? 0);
                    view.GiftHolder_0.AddChild(offerItem);
                    // The lookup runs after AddChild; if no text node with id "amount" is found,
                    // the count text is left unset.
                    var amount = view.GiftHolder_0.FindById<TextRendererNode>("amount");
                    if (amount != null)
                    {
                        amount.Text = _parameterHelper.GetCountText(bundleItemDTO);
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
