/*
 * Main Galactic piggy bank view, adapted to IHeadlinePiggyView so shared headline-piggy code can
 * drive it. Each Piggy-prefixed event forwards handler subscriptions to the matching base button
 * event, and the button and Game properties expose base members. Every display method passes its
 * arguments unchanged to one AbstractHeadlinePiggyView bound to IGalacticManager and returns what
 * that view returns. The view holds no state of its own beyond that helper.
 */
using System;
using System.Collections.Generic;
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.BundleItems;
using Pulse;
using Pulse.Scene;
using Solrivex.FeaturePlugins.HeadlinePiggy;

namespace Solrivex.FeaturePlugins.Galactic.PiggyView
{
    public class Galactic_PiggyView : GalacticAdventurePiggyfeaturePiggyMainViewBase, IHeadlinePiggyView
    {
        private readonly AbstractHeadlinePiggyView<IGalacticManager> _piggyView;

        public Galactic_PiggyView(Node root,
            IPriceFormatter priceFormatter,
            IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper,
            IHeadlinePiggyConstants<IGalacticManager> piggyConstants) : base(root)
        {
            // The helper is built once here from this view and the injected services. All display
            // calls below reach this same instance.
            _piggyView = new AbstractHeadlinePiggyView<IGalacticManager>(this,
                priceFormatter,
                sceneLoaderConfiguration,
                bundleItemParameterHelper,
                piggyConstants);
        }
        /// <summary>
        /// The add and remove accessors forward to base events, so subscriptions live on the
        /// generated buttons. Unsubscribing with the same delegate removes it there.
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
            // The buy event maps to BuyBtnClicked, while the other base events used here start in
            // lower case.
            add => BuyBtnClicked += value;
            remove => BuyBtnClicked -= value;
        }
        /// <summary>
        /// The shared code gets the base buttons themselves, not copies.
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
        /// These methods forward unchanged. Multiplier and marshal flags pass through as given.
        /// </summary>
        public void ShowMaxOut(HeadlinePiggyBankInfoDTO piggyInfo) => _piggyView.ShowMaxOut(piggyInfo);
        public void ShowPaymentInfo(HeadlinePiggyBankInfoDTO piggyDto) => _piggyView.ShowPaymentInfo(piggyDto);
        public void PiggyShowLoyaltyPoints(double? points)=> _piggyView.PiggyShowLoyaltyPoints(points);
        public void ShowCollectableValues(List<HeadlinePiggyBankCollectibleDTO> collectables, int multiplier, bool marshal) => _piggyView.ShowCollectableValues(collectables,multiplier,marshal);
        public void PiggyShowCollectedValues(List<HeadlinePiggyBankCollectibleDTO> collectables, bool marshal) => _piggyView.PiggyShowCollectedValues(collectables,marshal);
        /// <summary>
        /// When called with no argument this is a manual break (true). The helper's result is
        /// returned as it is.
        /// </summary>
        public bool PiggyBreakInner(bool manualBreak = true) => _piggyView.PiggyBreakInner(manualBreak);
        public event Action PiggyBtnClicked
        {
            // Pig button subscriptions go to the base PigBtnClicked event.
            add => PigBtnClicked += value;
            remove => PigBtnClicked -= value;
        }
    }
}
