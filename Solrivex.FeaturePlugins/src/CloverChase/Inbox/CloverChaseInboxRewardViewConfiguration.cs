/*
 * Fills an inbox reward view from the Clover Chase reward compensation. The base class receives a
 * URL getter resolved from the lifetime scope together with the resource loader.
 * FillInboxRewardItem shows only the first gift, builds a collectible item for its currency from
 * the resource at the given URL, and writes the amount text into the first gift holder.
 */
using Autofac;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CloverChase.Services;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.InboxReward;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CloverChase.Inbox
{
    public class CloverChaseInboxRewardViewConfiguration : InboxRewardViewConfigurationBase<CloverChaseFeature>
    {
        private readonly ICloverChaseService _featureManager;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;

        public CloverChaseInboxRewardViewConfiguration(ICloverChaseService featureManager,
            IInboxRewardResourceLoader inboxRewardResourceLoader, IBundleItemParameterHelper parameterHelper,
            ILifetimeScope lifetimeScope)
            : base(lifetimeScope.Resolve<CloverChaseInboxRewardUrlGetter>(), inboxRewardResourceLoader)
        {
            _featureManager = featureManager;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _parameterHelper = parameterHelper;
        }

        public override void FillInboxRewardItem(InboxRewardView view, string url)
        {
            var state = _featureManager.State;
            var compensation = state?.RewardCompensation;

            // A null state, no compensation or an empty gift list leaves the view unchanged.
            if (compensation != null && compensation.Gifts.Count > 0)
            {
                // Sent before the item is created, so the gifts state is switched even when the
                // item creation below returns null.
                view.Gifts.SendEventIfNeeded("gifts_1");

                var gift = compensation.Gifts[0];
                string currencyType = gift.CurrencyType;

                // A missing gift value becomes 0.
                double value = gift.Value.GetValueOrDefault();
                string currencyParams = gift.CurrencyParams;

                // A null result means no item can be built for this currency; the holder then
                // stays empty and no amount text is written.
                var collectibleItem = _inboxRewardResourceLoader.CreateExtraPurchaseItemView(url, currencyType);
                
                if (collectibleItem != null)
                {
                    collectibleItem.Initialize();

                    _parameterHelper.SetRewardCollectibleItem(currencyType, collectibleItem, currencyParams, value);

                    view.GiftHolder_0.AddChild(collectibleItem);

                    // The amount text is set only if the holder contains a node with id "amount".
                    var amountNode = view.GiftHolder_0.FindById<TextRendererNode>("amount");

                    if (amountNode != null)
                    {
                        amountNode.Text = _parameterHelper.GetCountText(gift);
                    }
                }
            }
        }
    }
}
