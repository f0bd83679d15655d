/*
 * Pirates skin of the main piggy-bank screen. It maps the generated base view's buttons, events
 * and four-slot text and holder nodes onto `IHeadlinePiggyView`, and hands all display and break
 * logic to an `AbstractHeadlinePiggyView` that receives this view. The shared view drives the
 * screen only through these members. The generated node names therefore have to line up slot for
 * slot: gift amounts and holders, collect amounts and holders, multiplier flags and their texts,
 * each for slots 1 to 4.
 */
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
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.Pirates.PiggyView
{
    public class Pirates_PiggyView : RedBeardTreasurePiggyfeaturePiggyMainViewBase, IHeadlinePiggyView
    {
        private readonly AbstractHeadlinePiggyView<IPiratesManager> _piggyView;

        public Pirates_PiggyView(Node root,
            IPriceFormatter priceFormatter,
            IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper,
            IHeadlinePiggyConstants<IPiratesManager> piggyConstants) : base(root)
        {
            // Built with this instance, so the shared view reads the nodes and raises behaviour
            // only through the interface members declared below.
            _piggyView = new AbstractHeadlinePiggyView<IPiratesManager>(
                this,
                priceFormatter,
                sceneLoaderConfiguration,
                bundleItemParameterHelper,
                piggyConstants);
        }

        /// <summary>
        /// Public aliases for the base view's info and buy buttons, under the names the shared view
        /// expects.
        /// </summary>
        public ButtonNode PiggyInfoBtn => _infoBtn;
        public ButtonNode PiggyBuyBtn => _buyBtn;

        /// <summary>
        /// Each event accessor forwards add and remove to the matching base view event, so
        /// subscribing here subscribes to the button itself.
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
        /// <summary>
        /// Forwards to BuyBtnClicked on the base view, whose name differs from the other button
        /// events.
        /// </summary>
        public event Action PiggyBuyBtnClicked
        {
            add => BuyBtnClicked += value;
            remove => BuyBtnClicked -= value;
        }
        public event Action PiggyCollectBtnClicked
        {
            add => collectBtnClicked += value;
            remove => collectBtnClicked -= value;
        }
        /// <summary>
        /// Forwards to the base view's PigBtnClicked event for taps on the piggy itself.
        /// </summary>
        public event Action PiggyBtnClicked
        {
            add => PigBtnClicked += value;
            remove => PigBtnClicked -= value;
        }

        /// <summary>
        /// The view's Game, exposed for the shared view's use.
        /// </summary>
        public Game PiggyGame => Game;

        /// <summary>
        /// Gift slots 1 to 4: amount text and item holder nodes shown before collecting.
        /// </summary>
        BitmapTextNode IHeadlinePiggyView.Giftsamount_1 => Giftsamount_1;
        BitmapTextNode IHeadlinePiggyView.Giftsamount_2 => Giftsamount_2;
        BitmapTextNode IHeadlinePiggyView.Giftsamount_3 => Giftsamount_3;
        BitmapTextNode IHeadlinePiggyView.Giftsamount_4 => Giftsamount_4;
        Node IHeadlinePiggyView.GiftsitemHolder_1 => GiftsitemHolder_1;
        Node IHeadlinePiggyView.GiftsitemHolder_2 => GiftsitemHolder_2;
        Node IHeadlinePiggyView.GiftsitemHolder_3 => GiftsitemHolder_3;
        Node IHeadlinePiggyView.GiftsitemHolder_4 => GiftsitemHolder_4;

        /// <summary>
        /// Collect slots 1 to 4: amount text and item holder nodes shown on the collect side.
        /// </summary>
        BitmapTextNode IHeadlinePiggyView.GiftsCollectamount_1 => GiftsCollectamount_1;
        BitmapTextNode IHeadlinePiggyView.GiftsCollectamount_2 => GiftsCollectamount_2;
        BitmapTextNode IHeadlinePiggyView.GiftsCollectamount_3 => GiftsCollectamount_3;
        BitmapTextNode IHeadlinePiggyView.GiftsCollectamount_4 => GiftsCollectamount_4;
        Node IHeadlinePiggyView.GiftsCollectitemHolder_1 => GiftsCollectitemHolder_1;
        Node IHeadlinePiggyView.GiftsCollectitemHolder_2 => GiftsCollectitemHolder_2;
        Node IHeadlinePiggyView.GiftsCollectitemHolder_3 => GiftsCollectitemHolder_3;
        Node IHeadlinePiggyView.GiftsCollectitemHolder_4 => GiftsCollectitemHolder_4;

        /// <summary>
        /// Multiplier flag nodes for slots 1 to 4.
        /// </summary>
        Node IHeadlinePiggyView.MultiplierFlagStates_1 => MultiplierFlagStates_1;
        Node IHeadlinePiggyView.MultiplierFlagStates_2 => MultiplierFlagStates_2;
        Node IHeadlinePiggyView.MultiplierFlagStates_3 => MultiplierFlagStates_3;
        Node IHeadlinePiggyView.MultiplierFlagStates_4 => MultiplierFlagStates_4;


        /// <summary>
        /// Slot 0's flag text is public and maps to the base view's MultiplierFlagText. Slots 1 to
        /// 4 are explicit interface members mapped to the slot-numbered nodes.
        /// </summary>
        public BitmapTextNode MultiplierFlagStates_0multiplierFlagText => MultiplierFlagText;
        BitmapTextNode IHeadlinePiggyView.MultiplierFlagStates_1multiplierFlagText => MultiplierFlagStates_1multiplierFlagText;
        BitmapTextNode IHeadlinePiggyView.MultiplierFlagStates_2multiplierFlagText => MultiplierFlagStates_2multiplierFlagText;
        BitmapTextNode IHeadlinePiggyView.MultiplierFlagStates_3multiplierFlagText => MultiplierFlagStates_3multiplierFlagText;
        BitmapTextNode IHeadlinePiggyView.MultiplierFlagStates_4multiplierFlagText => MultiplierFlagStates_4multiplierFlagText;

        /// <summary>
        /// Every operation below is a one-line pass-through to the shared view, with arguments
        /// unchanged.
        /// </summary>
        public void ShowMaxOut(HeadlinePiggyBankInfoDTO piggyInfo) => _piggyView.ShowMaxOut(piggyInfo);
        public void ShowPaymentInfo(HeadlinePiggyBankInfoDTO piggyDto) => _piggyView.ShowPaymentInfo(piggyDto);
        public void PiggyShowLoyaltyPoints(double? points) => _piggyView.PiggyShowLoyaltyPoints(points);
        /// <summary>
        /// The marshal flag is passed through unchanged, so the caller chooses whether the shared
        /// view marshals its updates.
        /// </summary>
        public void ShowCollectableValues(List<HeadlinePiggyBankCollectibleDTO> collectables, int multiplier, bool marshal) => _piggyView.ShowCollectableValues(collectables, multiplier, marshal);
        public void PiggyShowCollectedValues(List<HeadlinePiggyBankCollectibleDTO> collectables, bool marshal) => _piggyView.PiggyShowCollectedValues(collectables, marshal);
        /// <summary>
        /// Defaults to a manual break; the shared view's boolean result is returned as is.
        /// </summary>
        public bool PiggyBreakInner(bool manualBreak = true) => _piggyView.PiggyBreakInner(manualBreak);
   }
}
