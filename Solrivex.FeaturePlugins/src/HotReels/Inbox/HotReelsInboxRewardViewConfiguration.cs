/*
 * Shows the HotReels inbox reward using the feature manager's latest task. The base class gets a
 * URL getter resolved from the Autofac scope, plus the shared resource loader. FillInboxRewardItem
 * asks that loader for an item view per currency type and URL, then configures it through the
 * bundle parameter helper. It then attaches the view to a gift holder, writes the formatted amount
 * into an "amount" text node and picks the gift layout by sending an event.
 */
using System.Linq;
using Autofac;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Compensations;
using Solrivex.Features.InboxReward;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.FeaturePlugins.HotReels.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.HotReels.Inbox
{
    /// <summary>
    /// Fills the inbox reward view from the last task: chips in the first slot and, if set, the
    /// first collectible in the second.
    /// </summary>
    public class HotReelsInboxRewardViewConfiguration : InboxRewardViewConfigurationBase<HotReelsFeature>
    {
        private readonly IHotReelsManager _featureManager;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;


        public HotReelsInboxRewardViewConfiguration(
            IHotReelsManager featureManager,
            IInboxRewardResourceLoader inboxRewardResourceLoader,
            IBundleItemParameterHelper parameterHelper,
            ILifetimeScope lifetimeScope) : base(lifetimeScope.Resolve<HotReelsInboxRewardUrlGetter>(),
            inboxRewardResourceLoader)
        {
            _featureManager = featureManager;
            // Kept as well as passed to the base, because FillInboxRewardItem calls the loader
            // directly.
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _parameterHelper = parameterHelper;
        }

        /// <summary>
        /// Expects state with tasks, as ensured by the URL getter; null state, tasks or last task
        /// would throw here.
        /// </summary>
        public override void FillInboxRewardItem(InboxRewardView view, string url)
        {
            var state = _featureManager.State;
            var tasks = state.Tasks;
            var lastTask = tasks.LastOrDefault();

            // The chip slot uses the Coins currency's description as its type key for both view
            // creation and parameter setup.
            var currentType = CurrencyType.Coins.GetDescription();
            // A missing reward shows as zero chips.
            var currentValue = lastTask.Reward.GetValueOrDefault();
            var rewardItemView = _inboxRewardResourceLoader.CreateExtraPurchaseItemView(url, currentType);
            // If the loader returns no view, slot 0 stays empty but the layout event below is
            // still sent.
            if (rewardItemView != null)
            {
                rewardItemView.Initialize();
                // Chips pass null currency params; only the collectible passes its own.
                _parameterHelper.SetRewardCollectibleItem(currentType, rewardItemView, null, currentValue);
                view.GiftHolder_0.AddChild(rewardItemView);
                // The lookup searches the whole holder, not just the new view; without an "amount"
                // node the amount goes unshown.
                var node = view.GiftHolder_0.FindById<Pulse.Scene.TextRendererNode>("amount");
                if (node != null)
                {
                    node.Text = NumberFormatter.Format(currentValue);
                }
            }

            // Only the first collectible is shown; its presence picks the two-gift layout,
            // otherwise the one-gift layout.
            if (lastTask?.Collectibles != null && lastTask.Collectibles.Count > 0)
            {
                // Sent before the view is created, so the two-gift layout is used even if creation
                // yields null.
                view.Gifts.SendEventIfNeeded("gifts_2");
                SimpleCompensationConfigEntryResponse collectibles = lastTask.Collectibles[0];
                // Reuses the chip variables, overwriting their values for the second slot.
                currentType = collectibles.CurrencyType;
                // A missing compensation value shows as zero.
                currentValue = collectibles.CompensationValue.GetValueOrDefault();
                rewardItemView = _inboxRewardResourceLoader.CreateExtraPurchaseItemView(url, currentType);
                if (rewardItemView != null)
                {
                    rewardItemView.Initialize();
                    _parameterHelper.SetRewardCollectibleItem(currentType, rewardItemView, collectibles.CurrencyParams,
                        currentValue);
                    view.GiftHolder_1.AddChild(rewardItemView);
                    var node = view.GiftHolder_1.FindById<Pulse.Scene.TextRendererNode>("amount");
                    if (node != null)
                    {
                        node.Text = NumberFormatter.Format(currentValue);
                    }
                }
            }
            else
            {
                view.Gifts.SendEventIfNeeded("gifts_1");
            }
        }
    }
}
