/*
 * Fishing variant of the headline piggy main view, overriding ShowCollectableValues from the
 * shared base. It first sends a gifts_N event to the root holder. For each collectible it then
 * writes the promo amount into the chip picked by the holder selector, shows a flag above
 * multiplier 1 and attaches a universal item scene configured from currency parameters.
 */
namespace Solrivex.FeaturePlugins.Fishing.PiggyView
{
    using System;
    using System.Collections.Generic;
    using Solrivex.Common.Payments.PriceFormatting;
    using Solrivex.Common.Util;
    using Solrivex.Features.Common.BundleItems;
    using Solrivex.Features.Common.MarketingResources;
    using Solrivex.FeaturePlugins.Fishing.Services;
    using Solrivex.FeaturePlugins.HeadlinePiggy;
    using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
    using Solrivex.Network.Api.Common.Dto;
    using JetBrains.Annotations;
    using Pulse;
    using Pulse.Scene;

    public class FishingHeadlinePiggyView : AbstractHeadlinePiggyView<IFishingService>
    {
        /// <summary>
        /// Kept beside the base class so the override can load and configure item scenes. The view
        /// and the price formatter are passed only to the base.
        /// </summary>
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly IHeadlinePiggyConstants<IFishingService> _piggyConstants;
        private readonly IDefaultSceneLoaderConfiguration _sceneLoaderConfiguration;

        public FishingHeadlinePiggyView(IHeadlinePiggyView view,
                                        IPriceFormatter priceFormatter,
                                        IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
                                        IBundleItemParameterHelper bundleItemParameterHelper,
                                        IHeadlinePiggyConstants<IFishingService> piggyConstants)
            : base(view,
                   priceFormatter,
                   sceneLoaderConfiguration,
                   bundleItemParameterHelper,
                   piggyConstants)
        {
            _sceneLoaderConfiguration = sceneLoaderConfiguration;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _piggyConstants = piggyConstants;
        }

        /// <summary>
        /// Unlike the inbox variant, holders come from the holderSelector delegate and the
        /// multiplier arrives as an argument rather than being read from a DTO.
        /// </summary>
        protected override void ShowCollectableValues(List<HeadlinePiggyBankCollectibleDTO> collectables,
                                                      Node collectableHolder,
                                                      Func<int, (BitmapTextNode, Node)> holderSelector,
                                                      int multiplier)
        {
            // A null or empty list returns before any event, so collectableHolder keeps whatever
            // state it already had.
            if ((collectables?.Count ?? 0) == 0)
            {
                return;
            }

            collectableHolder.SendEvent($"gifts_{collectables.Count}");
            var index = 0;
            foreach (var collectable in collectables)
            {
                // A null PromoAmount is shown as 0, and the int cast drops any fraction, for
                // example 7.5 becomes 7.
                var value = (int) (collectable.PromoAmount ?? 0);

                //view items events
                (BitmapTextNode chip, Node chipItemsHolder) = holderSelector.Invoke(index);
                chip.Text = NumberFormatter.Format(value, 2);
                // Flags are only shown here, never hidden. With a multiplier of 1 or less no flag
                // call is made, so a flag shown by an earlier call is not cleared by this method.
                if (multiplier > 1)
                {
                    ShowMultiplierFlag(index, multiplier);
                }

                // One universal_item scene is loaded per collectible using the purchase type. A
                // null result skips configuring and attaching, but the index still advances so
                // later chips keep their positions.
                var uniNode =
                    _sceneLoaderConfiguration.LoadDefaultScene("universal_item",
                                                               _piggyConstants.PurchaseType);
                if (uniNode != null)
                {
                    uniNode.Initialize();
                    if (collectable.CurrencyParams != null)
                    {
                        _bundleItemParameterHelper.SetupParameters(_piggyConstants.PurchaseType,
                                                                   uniNode,
                                                                   collectable.CurrencyParams,
                                                                   true);
                    }
                    // The node goes into the holder returned for this index, and existing children
                    // of that holder are not removed here.
                    chipItemsHolder.AddChild(uniNode);
                }

                index++;
            }
        }
    }
}
