/*
 * Fishing variant of the headline piggy inbox item, overriding ShowChips from the shared base
 * view. It takes the collectibles from GetSorted and sends a gifts_N event for their count. It
 * then sets a shared multiplier flag, and for each collectible it writes the promo amount, toggles
 * a per-item flag and attaches a universal item scene configured from the collectible's currency
 * parameters.
 */
namespace Solrivex.FeaturePlugins.Fishing.PiggyView
{
    using System;
    using System.Linq;
    using Solrivex.Common.Payments.PriceFormatting;
    using Solrivex.Common.Util;
    using Solrivex.Features.Common.BundleItems;
    using Solrivex.Features.Common.MarketingResources;
    using Solrivex.FeaturePlugins.Fishing.Services;
    using Solrivex.FeaturePlugins.HeadlinePiggy;
    using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
    using Solrivex.Network.Api.Common.Dto;
    using Pulse;
    using Pulse.Scene;

    public class FishingHeadlinePiggyInboxView : AbstractHeadlinePiggyInboxView<IFishingService>
    {
        /// <summary>
        /// These hold the same objects that are also given to the base constructor, so ShowChips
        /// can reach the inbox nodes, the scene loader, the parameter helper and the purchase type
        /// directly.
        /// </summary>
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly IHeadlinePiggyConstants<IFishingService> _headlineConstants;
        private readonly IHeadlinePiggyInboxView _inboxView;
        private readonly IDefaultSceneLoaderConfiguration _sceneLoaderConfiguration;

        public FishingHeadlinePiggyInboxView(IHeadlinePiggyInboxView inboxView,
                                             IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
                                             IBundleItemParameterHelper bundleItemParameterHelper,
                                             IPriceFormatter priceFormatter,
                                             IHeadlinePiggyConstants<IFishingService> headlineConstants)
            : base(inboxView,
                   sceneLoaderConfiguration,
                   bundleItemParameterHelper,
                   priceFormatter,
                   headlineConstants)
        {
            _inboxView = inboxView;
            _sceneLoaderConfiguration = sceneLoaderConfiguration;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _headlineConstants = headlineConstants;
        }

        protected override void ShowChips(HeadlinePiggyBankInfoDTO piggyDto)
        {
            var collectables = piggyDto.State?.Collectibles?.GetSorted();
            // This returns before any event when the state, the collectible list or the sorted
            // result is null or empty. As a result, the gifts event and the flags are touched only
            // when there is at least one collectible.
            if ((collectables?.Count ?? 0) == 0)
            {
                return;
            }
            // The event name carries the count, so three collectibles send gifts_3. Indices 0 up
            // to count minus 1 are then passed to SelectCollectableHolders in the loop.
            _inboxView.Gifts.SendEvent(String.Format("gifts_{0}", collectables.Count));

            var index = 0;
            var multiplier = piggyDto.GetChipsMultiplier();
            // The same multiplier drives the top-level flag and every item flag. The flag is shown
            // only above 1, so a multiplier of 1 or 0 hides it, while the text is written either
            // way.
            _inboxView.MultiplierFlagStatesLogo.SendEvent(multiplier > 1 ? "flag_show" : "flag_hide");
            _inboxView.MultiplierFlagStatesLogomultiplierFlagText.Text = multiplier.ToString();

            foreach (var collectable in collectables)
            {
                // A missing PromoAmount counts as 0, and the int cast drops any fractional part,
                // so 12.9 is shown as 12.
                var value = (int) (collectable.PromoAmount ?? 0);

                //view items events
                (BitmapTextNode chip, Node chipItemsHolder, Node itemMultiplierFlag) =
                    SelectCollectableHolders(index);
                chip.Text = NumberFormatter.Format(value, 2);
                itemMultiplierFlag.SendEvent(multiplier > 1 ? "flag_show" : "flag_hide");
                // The text node inside an item flag is optional. If there is no multiplierFlagText
                // child, only the show or hide event is sent.
                var itemMultiplierText = itemMultiplierFlag.FindById<BitmapTextNode>("multiplierFlagText");
                if (itemMultiplierText != null)
                {
                    itemMultiplierText.Text = multiplier.ToString();
                }

                // A separate universal_item scene is loaded for each collectible using the piggy
                // purchase type. If loading returns null, that collectible gets no item node, but
                // its chip text and flag are still set.
                var uniNode =
                    _sceneLoaderConfiguration.LoadDefaultScene("universal_item",
                                                               _headlineConstants.PurchaseType);
                if (uniNode != null)
                {
                    uniNode.Initialize();
                    // Without currency parameters, the node is still initialized and added, but
                    // SetupParameters is not called for it.
                    if (collectable.CurrencyParams != null)
                    {
                        _bundleItemParameterHelper.SetupParameters(_headlineConstants.PurchaseType,
                                                                   uniNode,
                                                                   collectable.CurrencyParams,
                                                                   true);
                    }
                    // Nodes are appended, and nothing here removes earlier children, so running
                    // ShowChips again on the same holders adds further nodes.
                    chipItemsHolder.AddChild(uniNode);
                }

                // The index advances for every collectible, including those whose scene failed to
                // load. This keeps each chip position matched to list order.
                index++;
            }
        }
    }
}
