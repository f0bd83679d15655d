/*
 * Pirates skin of the shared piggy-bank inbox item. It exposes the nodes of the generated inbox
 * base view through `IHeadlinePiggyInboxView` and hands filling work to an
 * `AbstractHeadlinePiggyInboxView`, which receives this view and reads those nodes back. Its
 * button event forwards to the base view's buy button event, so it also serves as an
 * `IInBoxItemView`.
 */
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
using Solrivex.FeaturePlugins.Pirates.BaseViews;
using Solrivex.FeaturePlugins.Pirates.Services;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Common.Payments.PriceFormatting;
using Pulse;
using Pulse.Scene;
using System;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.Pirates.PiggyView
{
    public class Pirates_PiggyInboxView : RedBeardTreasurePiggyfeaturePiggyInboxViewBase, IHeadlinePiggyInboxView, IInBoxItemView
    {
        private readonly AbstractHeadlinePiggyInboxView<IPiratesManager> _piggyView;

        public Pirates_PiggyInboxView(Node root,
            IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper,
            IPriceFormatter priceFormatter,
            IHeadlinePiggyConstants<IPiratesManager> headlineConstants) : base(root)
        {
            // The shared view gets this instance, so it works through the interface members
            // defined below.
            _piggyView = new AbstractHeadlinePiggyInboxView<IPiratesManager>(
                this,
                sceneLoaderConfiguration,
                bundleItemParameterHelper,
                priceFormatter,
                headlineConstants);
        }

        /// <summary>
        /// Settable ordering value for the inbox; this class never reads it.
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// Explicit mappings, four slots each with amount text, item holder and multiplier flag
        /// node, hand the generated nodes to the shared view without widening this class's public
        /// surface.
        /// </summary>
        BitmapTextNode IHeadlinePiggyInboxView.Amount_1 => Amount_1;
        Node IHeadlinePiggyInboxView.ItemHolder_1 => ItemHolder_1;
        Node IHeadlinePiggyInboxView.MultiplierFlagStates_1 => MultiplierFlagStates_1;
        BitmapTextNode IHeadlinePiggyInboxView.Amount_2 => Amount_2;
        Node IHeadlinePiggyInboxView.ItemHolder_2 => ItemHolder_2;
        Node IHeadlinePiggyInboxView.MultiplierFlagStates_2 => MultiplierFlagStates_2;
        BitmapTextNode IHeadlinePiggyInboxView.Amount_3 => Amount_3;
        Node IHeadlinePiggyInboxView.ItemHolder_3 => ItemHolder_3;
        Node IHeadlinePiggyInboxView.MultiplierFlagStates_3 => MultiplierFlagStates_3;
        BitmapTextNode IHeadlinePiggyInboxView.Amount_4 => Amount_4;
        Node IHeadlinePiggyInboxView.ItemHolder_4 => ItemHolder_4;
        Node IHeadlinePiggyInboxView.MultiplierFlagStates_4 => MultiplierFlagStates_4;

        /// <summary>
        /// Subscribers attach directly to the base view's buy button event; this class keeps no
        /// handler list of its own.
        /// </summary>
        public event Action ButtonClicked { add => buyBtnClicked += value; remove => buyBtnClicked -= value; }

        /// <summary>
        /// Filling is fully delegated; the returned task completes when the shared view finishes.
        /// </summary>
        public Task FillValues(HeadlinePiggyBankInfoDTO piggyDto) => _piggyView.FillValues(piggyDto);
    }
}
