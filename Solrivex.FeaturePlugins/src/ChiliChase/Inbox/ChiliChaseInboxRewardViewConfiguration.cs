/*
 * Fills a ChiliChase inbox reward view. The coin amount comes from the prize of the challenge
 * whose type matches the current challenge type. If the reward compensation has gifts, the first
 * gift's item view is built, set up and placed with its count label. Otherwise the view is
 * switched to its coins-only state. The base class gets the concrete URL getter and the shared
 * resource loader.
 */
using Autofac;
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.InboxReward;
using Solrivex.Network.Api.ChallengeCampaign.Dto;
using Solrivex.Common.Util;
using Pulse.Scene;
using System;
using System.Linq;

namespace Solrivex.FeaturePlugins.ChiliChase.Inbox
{
    public class ChiliChaseInboxRewardViewConfiguration : InboxRewardViewConfigurationBase<ChiliChaseFeature>
    {
        private readonly IChiliChaseService _featureManager;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;

        /// <summary>
        /// The URL getter is resolved from the lifetime scope by its concrete type and passed to
        /// the base constructor.
        /// </summary>
        public ChiliChaseInboxRewardViewConfiguration(IChiliChaseService featureManager, IInboxRewardResourceLoader inboxRewardResourceLoader, IBundleItemParameterHelper parameterHelper, ILifetimeScope lifetimeScope) : base(lifetimeScope.Resolve<ChiliChaseInboxRewardUrlGetter>(), inboxRewardResourceLoader)
        {
            _featureManager = featureManager;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _parameterHelper = parameterHelper;
        }

        public override void FillInboxRewardItem(InboxRewardView view, string url)
        {
            // State and its Challenges are dereferenced without checks, so this expects the
            // feature to have state.
            var state = _featureManager.State;

            var currentChallenge = state.Challenges.FirstOrDefault(p => p.ChallengeType == state.CurrentChallengeType);
            double coins = 0;
            if (currentChallenge != null)
            {
                // No matching challenge, or a null prize, leaves coins at 0.
                coins = currentChallenge.ChallengePrize ?? 0;
            }

            // The prize is rounded before formatting; for example, 1234.6 becomes 1235.
            view.CoinsText.Text = NumberFormatter.FormatCoinsShortTwoDigits(Math.Round(coins), 1000, false);

            var compensation = state.RewardCompensation;
            // Only the first gift is shown. The view gets "gifts_coins" when gifts exist and
            // "coins" otherwise.
            if (compensation?.Gifts != null && compensation.Gifts.Count > 0)
            {
                view.Gifts.SendEventIfNeeded("gifts_coins");

                var gift = compensation.Gifts[0];

                string type = gift.CurrencyType;
                string currencyParams = gift.CurrencyParams;

                var giftNode = _inboxRewardResourceLoader.CreateExtraPurchaseItemView(url, type);

                // If the loader returns no node for this URL and currency type, nothing is added,
                // but the "gifts_coins" event has already been sent.
                if (giftNode != null)
                {
                    giftNode.Initialize();
                    // A null gift value is passed as 0.
                    _parameterHelper.SetRewardCollectibleItem(type, giftNode, currencyParams, gift.Value ?? 0);

                    view.GiftHolder_0.AddChild(giftNode);
                    // The amount label is looked up after the gift node is added, so it can come
                    // from the added node.
                    var amountNode = view.GiftHolder_0.FindById<TextRendererNode>("amount");
                    if (amountNode != null)
                    {
                        amountNode.Text = _parameterHelper.GetCountText(gift);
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
