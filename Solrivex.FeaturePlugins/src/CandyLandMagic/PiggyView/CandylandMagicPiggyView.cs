/*
 * Main piggy bank screen for this feature. The generated base class holds the nodes and the raw
 * button events. This class renames them for IHeadlinePiggyView: it exposes the info and buy
 * buttons and the Game, and five Piggy-prefixed events whose add and remove pass straight to the
 * base events. Display work goes to one AbstractHeadlinePiggyView built in the constructor from
 * this view and the injected formatter, scene loader configuration, bundle helper and constants.
 * That work covers the max-out state, payment info, loyalty points, collectable and collected
 * values, and breaking the piggy.
 */
using System;
using System.Collections.Generic;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.Payments.PriceFormatting;

namespace Solrivex.FeaturePlugins.CandylandMagic.PiggyView
{
    /// <summary>
    /// piggyfeature prefab
    /// </summary>
    public class CandylandMagicPiggyView : 
        CandylandMagicPiggyfeaturePiggyMainViewBase,
        IHeadlinePiggyView
    {
        /// <summary>
        /// Every display call below goes through this single instance; the class keeps no display
        /// state of its own.
        /// </summary>
        private readonly AbstractHeadlinePiggyView<ICandylandMagicManager> _piggyView;

        public CandylandMagicPiggyView(Node root, IPriceFormatter priceFormatter,
            IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper,
            IHeadlinePiggyConstants<ICandylandMagicManager> piggyConstants
            ) : base(root)
        {
            // The argument order differs from the inbox view's helper: here the price formatter
            // comes right after the view.
            _piggyView = new AbstractHeadlinePiggyView<ICandylandMagicManager>(this, priceFormatter, sceneLoaderConfiguration,
                bundleItemParameterHelper, piggyConstants);
        }

        /// <summary>
        /// Returns the base's _infoBtn node itself, so the shared logic acts on the same node the
        /// scene shows. PiggyBuyBtn does the same with _buyBtn.
        /// </summary>
        public ButtonNode PiggyInfoBtn => _infoBtn;
        public ButtonNode PiggyBuyBtn => _buyBtn;
        public Game PiggyGame => Game;
        /// <summary>
        /// Each event below is a pure alias. Subscribing to PiggyCloseBtnClicked subscribes to
        /// closeBtnClicked, so a handler added or removed through one name is added or removed on
        /// the other as well.
        /// </summary>
        public event Action PiggyCloseBtnClicked
        {
            add { closeBtnClicked += value; }
            remove { closeBtnClicked -= value; }
        }
        public event Action PiggyInfoBtnClicked
        {
            add { infoBtnClicked += value; }
            remove { infoBtnClicked -= value; }
        }
        public event Action PiggyBuyBtnClicked
        {
            // This base event is BuyBtnClicked, with a capital B. The inbox view's base uses
            // buyBtnClicked, so the two cannot be swapped without checking names.
            add { BuyBtnClicked += value; }
            remove { BuyBtnClicked -= value; }
        }
        public event Action PiggyCollectBtnClicked
        {
            add { collectBtnClicked += value; }
            remove { collectBtnClicked -= value; }
        }
        public event Action PiggyBtnClicked
        {
            add { PigBtnClicked += value; }
            remove { PigBtnClicked -= value; }
        }
        /// <summary>
        /// ShowMaxOut and ShowPaymentInfo take the same HeadlinePiggyBankInfoDTO that the inbox
        /// view's FillValues takes.
        /// </summary>
        public void ShowMaxOut(HeadlinePiggyBankInfoDTO piggyInfo) => _piggyView.ShowMaxOut(piggyInfo);
        public void ShowPaymentInfo(HeadlinePiggyBankInfoDTO piggyDto) => _piggyView.ShowPaymentInfo(piggyDto);
        /// <summary>
        /// points is nullable and passed through as is; how null is displayed is decided by the
        /// shared view.
        /// </summary>
        public void PiggyShowLoyaltyPoints(double? points) => _piggyView.PiggyShowLoyaltyPoints(points);
        /// <summary>
        /// The list, the multiplier and the marshal flag reach the shared view unchanged; this
        /// class does no filtering or scaling.
        /// </summary>
        public void ShowCollectableValues(List<HeadlinePiggyBankCollectibleDTO> collectables, int multiplier, bool marshal) => _piggyView.ShowCollectableValues(collectables, multiplier, marshal);
        public void PiggyShowCollectedValues(List<HeadlinePiggyBankCollectibleDTO> collectables, bool marshal) => _piggyView.PiggyShowCollectedValues(collectables, marshal);
        /// <summary>
        /// manualBreak defaults to true, so a call without arguments counts as a manual break. The
        /// helper's bool result is returned unchanged.
        /// </summary>
        public bool PiggyBreakInner(bool manualBreak = true) => _piggyView.PiggyBreakInner(manualBreak);
        public Pulse.Scene.BitmapTextNode Giftsamount_1 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.BitmapTextNode Giftsamount_2 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.BitmapTextNode Giftsamount_3 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.BitmapTextNode Giftsamount_4 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.Node GiftsitemHolder_1 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.Node GiftsitemHolder_2 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.Node GiftsitemHolder_3 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.Node GiftsitemHolder_4 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.BitmapTextNode GiftsCollectamount_1 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.BitmapTextNode GiftsCollectamount_2 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.BitmapTextNode GiftsCollectamount_3 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.BitmapTextNode GiftsCollectamount_4 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.Node GiftsCollectitemHolder_1 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.Node GiftsCollectitemHolder_2 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.Node GiftsCollectitemHolder_3 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.Node GiftsCollectitemHolder_4 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.Node MultiplierFlagStates_1 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.Node MultiplierFlagStates_2 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.Node MultiplierFlagStates_3 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.Node MultiplierFlagStates_4 =>  throw new NotImplementedException("CandylandMagicPiggyView");
        /// <summary>
        /// Slot 0's multiplier text is the only numbered member here that returns a node: the base
        /// MultiplierFlagText.
        /// </summary>
        public Pulse.Scene.BitmapTextNode MultiplierFlagStates_0multiplierFlagText =>  MultiplierFlagText;
        public Pulse.Scene.BitmapTextNode MultiplierFlagStates_1multiplierFlagText =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.BitmapTextNode MultiplierFlagStates_2multiplierFlagText =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.BitmapTextNode MultiplierFlagStates_3multiplierFlagText =>  throw new NotImplementedException("CandylandMagicPiggyView");
        public Pulse.Scene.BitmapTextNode MultiplierFlagStates_4multiplierFlagText =>  throw new NotImplementedException("CandylandMagicPiggyView");
    }
}
