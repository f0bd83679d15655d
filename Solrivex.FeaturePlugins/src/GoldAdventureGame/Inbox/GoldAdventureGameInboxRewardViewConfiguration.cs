/*
 * Fills an inbox reward view from the first compensation entry in the service state. The base
 * class receives the gold adventure URL getter, resolved from the lifetime scope, and the resource
 * loader. FillInboxRewardItem reads currency, amount and parameters from entry 0, asks the loader
 * for an item view for the given URL, initializes it, applies the reward parameters, attaches it
 * under GiftHolder_0 and writes the formatted amount into an "amount" text node if one is found.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.InboxReward;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.Inbox
{
    public class GoldAdventureGameInboxRewardViewConfiguration : InboxRewardViewConfigurationBase<GoldAdventureGameFeature>
    {
        private readonly IGoldAdventureGameService _featureManager;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;

        /// <summary>
        /// The getter is resolved as its concrete type so the base class uses the gold adventure
        /// URL logic.
        /// </summary>
        public GoldAdventureGameInboxRewardViewConfiguration(
            IGoldAdventureGameService featureManager,
            IInboxRewardResourceLoader inboxRewardResourceLoader,
            IBundleItemParameterHelper parameterHelper,
            ILifetimeScope lifetimeScope) : base(lifetimeScope.Resolve<GoldAdventureGameInboxRewardUrlGetter>(), inboxRewardResourceLoader)
        {
            _featureManager = featureManager;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _parameterHelper = parameterHelper;
        }

        public override void FillInboxRewardItem(InboxRewardView view, string url)
        {
            var state = _featureManager.State;
            var compensation = state.CompensationCfg;
            // Nothing is filled when the compensation list is missing or empty; when it has
            // several entries, only index 0 is used.
            if (compensation?.Compensation == null || compensation.Compensation.Count <= 0)
                return;

            // Called before the item view is created, so it runs even when the loader returns null
            // below.
            view.Gifts.SendEventIfNeeded("gifts_1");
            var compensationEntry = compensation.Compensation[0];
            var currency = compensationEntry.CurrencyType;
            // A missing CompensationValue becomes the type's default, zero for a numeric type, and
            // is then displayed as that value.
            var amount = compensationEntry.CompensationValue.GetValueOrDefault();
            var configParams = compensationEntry.CurrencyParams;

            var giftItemView = _inboxRewardResourceLoader.CreateExtraPurchaseItemView(url, currency);
            if (giftItemView == null)
                return;

            // Initialize runs before the reward parameters are applied and before the view joins
            // the holder.
            giftItemView.Initialize();
            _parameterHelper.SetRewardCollectibleItem(currency, giftItemView, configParams, amount);
            view.GiftHolder_0.AddChild(giftItemView);
            // Searched from GiftHolder_0 after the item has been added; if no "amount" node is
            // found, the text is simply left as it is.
            var amountView = view.GiftHolder_0.FindById<TextRendererNode>("amount");
            if (amountView != null)
            {
                amountView.Text = NumberFormatter.Format(amount, 0);
            }
        }
    }
}
