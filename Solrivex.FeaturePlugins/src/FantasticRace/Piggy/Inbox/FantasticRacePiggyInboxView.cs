/*
 * Fills the piggy bank inbox item from a HeadlinePiggyBankInfoDTO. It shows a maxed-out flag, the
 * loyalty points, formatted prices with sale styling, and up to five sorted collectible slots.
 * Each slot gets an amount, a multiplier flag and a chip scene from the default scene loader.
 * Scene nodes come from the generated base class, and display changes are made by sending named
 * state events. The base's buy button event is exposed as ButtonClicked for the piggy inbox
 * controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Inapps.UI;
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.Inbox
{
    

    public class FantasticRacePiggyInboxView : FantasticRacePiggyfeaturePiggyInboxViewBase,
        IFantasticRacePiggyInboxView
    { 
        private readonly IDefaultSceneLoaderConfiguration _sceneLoaderConfiguration;
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly IPriceFormatter _priceFormatter;
        
        public FantasticRacePiggyInboxView(Node root,IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper,
            IPriceFormatter priceFormatter) : base(root)
        {

            _sceneLoaderConfiguration = sceneLoaderConfiguration;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _priceFormatter = priceFormatter;
        }

        public event Action ButtonClicked
        {
            add { buyBtnClicked += value; }
            remove { buyBtnClicked -= value; }
        }

        public int Priority { get; set; }

        public async Task FillValues(HeadlinePiggyBankInfoDTO piggyDto)
        {
            // ShowMaxedOut dereferences State, so this guard has to stay ahead of it; a DTO
            // without State leaves the view unfilled.
            if (piggyDto.State == null) return;

            ShowMaxedOut(piggyDto);
            await ShowPaymentInfo(piggyDto).ConfigureAwait(false);
            ShowChips(piggyDto);
        }

        private void ShowMaxedOut(HeadlinePiggyBankInfoDTO piggyDto)
        {
            // Equal amounts count as maxed out: CurrentAmount 100 with MaxAmount 100 sends
            // maxedOut_show.
            var state = piggyDto.State.CurrentAmount >= piggyDto.State.MaxAmount ? "maxedOut_show" : "maxedOut_hide";
            MaxedOutStates.SendEvent(state);
        }

        private async Task ShowPaymentInfo(HeadlinePiggyBankInfoDTO piggyDto)
        {
            // The loyalty points shown are the payment option's ContributionPoints, formatted by
            // NumberFormatter.
            LoyaltyPointsText.Text = NumberFormatter.Format(piggyDto.PaymentOptionWrapper.PaymentOption.ContributionPoints);
            var priceOptions = new List<PaymentOptionBase>();
            priceOptions.Add(piggyDto.PaymentOptionWrapper.PaymentOption);
            // The formatter prepares each option before that option's price text is set; the
            // no-promo option gets its own Prepare call below.
            await _priceFormatter.Prepare(priceOptions,false);
            PriceText.SetupLocalPriceSafe(_priceFormatter, piggyDto.PaymentOptionWrapper.PaymentOption);
            // During a sale, the no-promo option's price fills OldPriceText; otherwise
            // OldPriceText is not touched.
            if (piggyDto.HasSalePromotion())
            {
                LogoTextStates.SendEvent("text_sale");
                SaleBadgeStates.SendEvent("sale_show");
                await _priceFormatter.Prepare(new List<PaymentOptionBase> {piggyDto.PaymentOptionNoPromoWrapper.PaymentOption}, false);
                OldPriceText.SetupLocalPriceSafe(_priceFormatter, piggyDto.PaymentOptionNoPromoWrapper.PaymentOption);
            }
            else
            {
                LogoTextStates.SendEvent("text_regular");
                SaleBadgeStates.SendEvent("sale_hide");
            }
        }

        private void ShowChips(HeadlinePiggyBankInfoDTO piggyDto)
        {
            // A null State, null Collectibles or an empty sorted list returns early without
            // touching any slot or multiplier flag.
            var collectibles = piggyDto.State?.Collectibles?.GetSorted();
            if ((collectibles?.Count ?? 0) == 0) return;
            // The event name carries the count: three collectibles send gifts_3.
            Gifts.SendEvent($"gifts_{collectibles.Count}");
            var giftIndex = 0;

            // A multiplier above 1 shows the flag on the logo and on every slot; the flag text is
            // set even while the flag is hidden.
            var multiplier = piggyDto.GetChipsMultiplier();
            MultiplierFlagStatesLogo.SendEvent(multiplier > 1 ? "flag_show" : "flag_hide");
            MultiplierFlagStatesLogomultiplierFlagText.Text = multiplier.ToString();
            foreach (var gift in collectibles)
            {
                // First throws if a collectible has no chipType parameter.
                var chipType = gift.CurrencyParams.First(x => x.Key == "chipType").Value;
                // A null PromoAmount shows as 0.
                var giftAmount = (int) gift.PromoAmount.GetValueOrDefault();
                var (amountHolder, amountHolderParent, multiplierFlag) = SelectCollectableHolders(giftIndex);
                amountHolder.Text = giftAmount.ToString();
                multiplierFlag.SendEvent(multiplier > 1 ? "flag_show" : "flag_hide");
                // The flag text node is optional; a slot without multiplierFlagText keeps its flag
                // state but gets no number.
                var multiplierFlagText = multiplierFlag.FindById<BitmapTextNode>("multiplierFlagText");
                if (multiplierFlagText != null) multiplierFlagText.Text = multiplier.ToString();
                // A fresh chip scene is loaded for each collectible; if the loader returns null,
                // the slot keeps its amount and flag but gets no chip graphic.
                var giftScene = _sceneLoaderConfiguration.LoadDefaultScene("universal_item", "fantastic_race_chips");
                if (giftScene != null)
                {
                    giftScene.Initialize();
                    // The collectible's chip type is passed as the chip_type parameter before the
                    // scene is added to the slot.
                    _bundleItemParameterHelper.SetupParameters("fantastic_race_chips", giftScene,
                        new Dictionary<string, string> {{"chip_type", chipType}});
                    amountHolderParent.AddChild(giftScene);
                }

                giftIndex++;
            }
        }

        /// <summary>
        /// Maps a slot index to its amount text, item holder and multiplier flag nodes; only
        /// indices 0 to 4 exist, so a sixth collectible throws ArgumentOutOfRangeException.
        /// </summary>
        private (BitmapTextNode amountHolder, Node amountHolderParent, Node multiplierFlag) SelectCollectableHolders(
            int giftIndex)
        {
            switch (giftIndex)
            {
                case 0:
                    return (Amount_0, ItemHolder_0, MultiplierFlagStates_0);
                case 1:
                    return (Amount_1, ItemHolder_1, MultiplierFlagStates_1);
                case 2:
                    return (Amount_2, ItemHolder_2, MultiplierFlagStates_2);
                case 3:
                    return (Amount_3, ItemHolder_3, MultiplierFlagStates_3);
                case 4:
                    return (Amount_4, ItemHolder_4, MultiplierFlagStates_4);
                default:
                    throw new ArgumentOutOfRangeException(nameof(giftIndex), giftIndex, "Unknown gift index");
            }
        }
    }
}
