/*
 * Adapts the generated fishing piggy inbox view to the shared headline piggy inbox interfaces. All
 * filling is delegated to a FishingHeadlinePiggyInboxView built over this instance. Before
 * delegating, FillValues sorts the piggy's collectibles in place with this class's comparer, which
 * orders them by the first currency parameter's text.
 */
namespace Solrivex.FeaturePlugins.Fishing.PiggyView
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Solrivex.Common.Payments.PriceFormatting;
    using Solrivex.Features.Common.BundleItems;
    using Solrivex.Features.Common.MarketingResources;
    using Solrivex.Features.Inapps.UI;
    using Solrivex.FeaturePlugins.Fishing.BaseViews;
    using Solrivex.FeaturePlugins.Fishing.Services;
    using Solrivex.FeaturePlugins.HeadlinePiggy;
    using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
    using Solrivex.Network.Api.Common.Dto;
    using JetBrains.Annotations;
    using Pulse;
    using Pulse.Scene;

    public class FishingPiggyInboxView : FishingPiggyfeaturePiggyInboxViewBase,
                                         IHeadlinePiggyInboxView,
                                         IInBoxItemView,
                                         IComparer<HeadlinePiggyBankCollectibleDTO>
    {
        /// <summary>
        /// Created in the constructor with this view passed as its inbox view, so the helper reads
        /// and writes the nodes and events exposed by this instance.
        /// </summary>
        private readonly AbstractHeadlinePiggyInboxView<IFishingService> _piggyView;

        public FishingPiggyInboxView(
            [NotNull] Node root,
            [NotNull] IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            [NotNull] IBundleItemParameterHelper bundleItemParameterHelper,
            [NotNull] IPriceFormatter priceFormatter,
            [NotNull] IHeadlinePiggyConstants<IFishingService> headlineConstants) :
            base(root)
        {
            _piggyView = new FishingHeadlinePiggyInboxView(this,
                                                           sceneLoaderConfiguration,
                                                           bundleItemParameterHelper,
                                                           priceFormatter,
                                                           headlineConstants);
        }

        /// <summary>
        /// Uses an ordinal comparison of the first currency parameter's value, so a10 sorts before
        /// a2. A null collectible sorts first. A non-null collectible needs a non-null, non-empty
        /// CurrencyParams list, or the indexer throws.
        /// </summary>
        public int Compare(HeadlinePiggyBankCollectibleDTO x, HeadlinePiggyBankCollectibleDTO y) =>
            string.CompareOrdinal(x?.CurrencyParams[0]?.Value, y?.CurrencyParams[0]?.Value);
        /// <summary>
        /// The value is only stored here, and no code in this class reads it.
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// Adding and removing forward straight to the base view's buyBtnClicked event. No wrapper
        /// delegate is kept, so removing the same handler detaches it.
        /// </summary>
        public event Action ButtonClicked
        {
            add => buyBtnClicked += value;
            remove => buyBtnClicked -= value;
        }

        /// <summary>
        /// These getter-only properties are never assigned, so all three always return null.
        /// </summary>
        public BitmapTextNode Amount_4
        {
            get;
        }

        public Node ItemHolder_4
        {
            get;
        }

        public Node MultiplierFlagStates_4
        {
            get;
        }

        public Task FillValues(HeadlinePiggyBankInfoDTO piggyDto)
        {
            // The DTO's own list is reordered, so callers see the new order afterwards. A null
            // DTO, state or list skips the sort, but the DTO is still passed on.
            piggyDto?.State?.Collectibles?.Sort(this);
            return _piggyView.FillValues(piggyDto);
        }
    }
}
