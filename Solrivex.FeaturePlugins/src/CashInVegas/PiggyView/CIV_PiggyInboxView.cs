/*
 * Inbox item view for the cash_in_vegas headline piggy bank. It takes its layout and buy button
 * event from its generated base view. It passes the filling of values to a shared headline piggy
 * inbox view, which receives this instance together with the scene, bundle, price formatting and
 * constants helpers.
 */
using System;
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.FeaturePlugins.HeadlinePiggy.Views;

namespace Solrivex.FeaturePlugins.CashInVegas.PiggyView
{
    public class CIV_PiggyInboxView : CIVPiggyfeaturePiggyInboxViewBase, IHeadlinePiggyInboxView, IInBoxItemView
    {
        /// <summary>
        /// The shared helper receives this view in its constructor, so it works on this object's
        /// nodes. This class adds no state of its own beyond Priority.
        /// </summary>
        private readonly AbstractHeadlinePiggyInboxView<ICashInVegasManager> _piggyView;

        public CIV_PiggyInboxView(Node root,
            IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper,
            IPriceFormatter priceFormatter,
            IHeadlinePiggyConstants<ICashInVegasManager> headlineConstants)
            : base(root)
        {
            _piggyView = new AbstractHeadlinePiggyInboxView<ICashInVegasManager>(this,
                sceneLoaderConfiguration,
                bundleItemParameterHelper,
                priceFormatter,
                headlineConstants);
        }

        /// <summary>
        /// Priority can be set by whoever uses the view. Until then it stays 0.
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// Subscribing here adds the handler straight to the base view's buyBtnClicked event, and
        /// removing it detaches it there.
        /// </summary>
        public event Action ButtonClicked
        {
            add => buyBtnClicked += value;
            remove => buyBtnClicked -= value;
        }

        /// <summary>
        /// The method returns the helper's task as is, so callers wait for the helper's own filling
        /// of values.
        /// </summary>
        public Task FillValues(HeadlinePiggyBankInfoDTO piggyDto) => _piggyView.FillValues(piggyDto);
    }
}
