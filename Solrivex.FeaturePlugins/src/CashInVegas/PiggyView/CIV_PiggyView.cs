/*
 * Main view for the cash_in_vegas headline piggy bank. It maps the generated base view's buttons,
 * events and Game onto the names the headline piggy view interface expects. Every display method
 * is passed on unchanged to one shared AbstractHeadlinePiggyView. That view is built with this
 * instance, the price formatter, scene loader, bundle helper and constants.
 */
using System;
using System.Collections.Generic;
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.BundleItems;
using Pulse;
using Pulse.Scene;
using Solrivex.FeaturePlugins.HeadlinePiggy;

namespace Solrivex.FeaturePlugins.CashInVegas.PiggyView
{
    public class CIV_PiggyView : CIVPiggyfeaturePiggyMainViewBase, IHeadlinePiggyView
    {
        /// <summary>
        /// Display logic lives in this shared helper. This class only adapts its own base view to
        /// the interface.
        /// </summary>
        private readonly AbstractHeadlinePiggyView<ICashInVegasManager> _piggyView;

        public CIV_PiggyView(Node root,
            IPriceFormatter priceFormatter,
            IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper,
            IHeadlinePiggyConstants<ICashInVegasManager> piggyConstants) : base(root)
        {
            _piggyView = new AbstractHeadlinePiggyView<ICashInVegasManager>(this,
                priceFormatter,
                sceneLoaderConfiguration,
                bundleItemParameterHelper,
                piggyConstants);
        }

        /// <summary>
        /// Each Piggy* event below forwards add and remove to the matching base view event.
        /// Handlers attach to the base view's buttons, and this class keeps no copy of them.
        /// </summary>
        public event Action PiggyCloseBtnClicked
        {
            add => closeBtnClicked += value;
            remove => closeBtnClicked -= value;
        }
        public event Action PiggyInfoBtnClicked
        {
            add => infoBtnClicked += value;
            remove => infoBtnClicked -= value;
        }
        public event Action PiggyBuyBtnClicked
        {
            add => BuyBtnClicked += value;
            remove => BuyBtnClicked -= value;
        }

        /// <summary>
        /// These expose the base view's own info and buy button nodes without wrapping them.
        /// </summary>
        public ButtonNode PiggyInfoBtn => _infoBtn;
        public ButtonNode PiggyBuyBtn => _buyBtn;
        public Game PiggyGame => Game;

        public event Action PiggyCollectBtnClicked
        {
            add => collectBtnClicked += value;
            remove => collectBtnClicked -= value;
        }

        /// <summary>
        /// The methods below pass their arguments to the helper unchanged and return its result.
        /// </summary>
        public void ShowMaxOut(HeadlinePiggyBankInfoDTO piggyInfo) => _piggyView.ShowMaxOut(piggyInfo);
        public void ShowPaymentInfo(HeadlinePiggyBankInfoDTO piggyDto) => _piggyView.ShowPaymentInfo(piggyDto);
        public void PiggyShowLoyaltyPoints(double? points)=> _piggyView.PiggyShowLoyaltyPoints(points);
        public void ShowCollectableValues(List<HeadlinePiggyBankCollectibleDTO> collectables, int multiplier, bool marshal) => _piggyView.ShowCollectableValues(collectables,multiplier,marshal);
        public void PiggyShowCollectedValues(List<HeadlinePiggyBankCollectibleDTO> collectables, bool marshal) => _piggyView.PiggyShowCollectedValues(collectables,marshal);
        /// <summary>
        /// When manualBreak is left out it is true. The returned flag is whatever the helper
        /// reports.
        /// </summary>
        public bool PiggyBreakInner(bool manualBreak = true) => _piggyView.PiggyBreakInner(manualBreak);
        public event Action PiggyBtnClicked
        {
            add => PigBtnClicked += value;
            remove => PigBtnClicked -= value;
        }
    }
}
