/*
 * Adapts the generated Galactic piggy inbox row to the shared headline-piggy inbox contract. The
 * base view supplies the nodes. A shared AbstractHeadlinePiggyInboxView, bound to
 * IGalacticManager, receives this view and the injected services and does the filling.
 * ButtonClicked forwards subscriptions to the base buy button, and FillValues hands the piggy info
 * to the shared helper unchanged.
 */
using System;
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.FeaturePlugins.HeadlinePiggy.Views;

namespace Solrivex.FeaturePlugins.Galactic.PiggyView
{
    public class Galactic_PiggyInboxView : GalacticAdventurePiggyfeaturePiggyInboxViewBase, IHeadlinePiggyInboxView, IInBoxItemView
    {
        private readonly AbstractHeadlinePiggyInboxView<IGalacticManager> _piggyView;

        public Galactic_PiggyInboxView(Node root,
            IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper,
            IPriceFormatter priceFormatter,
            IHeadlinePiggyConstants<IGalacticManager> headlineConstants)
            : base(root)
        {
            // The helper is created once per view. It is given this instance and every service the
            // view was constructed with.
            _piggyView = new AbstractHeadlinePiggyInboxView<IGalacticManager>(this,
                sceneLoaderConfiguration,
                bundleItemParameterHelper,
                priceFormatter,
                headlineConstants);
        }
        /// <summary>
        /// Priority is only stored here; the inbox sets it and reads it.
        /// </summary>
        public int Priority { get; set; }
        /// <summary>
        /// Adding or removing a handler changes buyBtnClicked directly. The same delegate therefore
        /// unsubscribes cleanly.
        /// </summary>
        public event Action ButtonClicked
        {
            add => buyBtnClicked += value;
            remove => buyBtnClicked -= value;
        }

        public Task FillValues(HeadlinePiggyBankInfoDTO piggyDto) => _piggyView.FillValues(piggyDto);
    }
}
