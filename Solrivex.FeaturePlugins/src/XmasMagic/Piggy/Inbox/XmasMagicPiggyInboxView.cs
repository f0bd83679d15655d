/*
 * Inbox view for the piggy bank offer. FillValues does nothing when the DTO has no state.
 * Otherwise it shows or hides the maxed-out marker and writes the loyalty points and prices,
 * switching to sale visuals with the old price when a sale promotion exists. It then fills the
 * chips area. Visuals change by sending named events to state nodes of the base view, and each
 * collectible gets a universal item scene set up with its chip type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Solrivex.FeaturePlugins.HeadlinePiggy;

namespace Solrivex.FeaturePlugins.XmasMagic.Piggy.Inbox
{
    public class XmasMagicPiggyInboxView : ChristmasMagicPiggyfeaturePiggyInboxViewBase , IXmasMagicPiggyInboxView
    {
        private readonly IDefaultSceneLoaderConfiguration _sceneLoaderConfiguration;
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly IPriceFormatter _priceFormatter;

        /// <summary>
        /// Subscriptions are forwarded to the base view's buyBtnClicked event, which the controller
        /// uses to start the purchase.
        /// </summary>
        public event System.Action ButtonClicked
        {
            add => buyBtnClicked += value;
            remove => buyBtnClicked -= value;
        }
        public int Priority { get; set; }

        public XmasMagicPiggyInboxView(Node root,
            IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper,
            IPriceFormatter priceFormatter) : base(root)
        {
            _sceneLoaderConfiguration = sceneLoaderConfiguration;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _priceFormatter = priceFormatter;
        }

        public async Task FillValues(HeadlinePiggyBankInfoDTO piggyDto)
        {
            if (piggyDto.State == null)
                return;

            ShowMaxedOut(piggyDto);
            await ShowPaymentInfo(piggyDto).ConfigureAwait(false);
            ShowChips(piggyDto);
        }

        private void ShowMaxedOut(HeadlinePiggyBankInfoDTO piggyDto)
        {
            // Maxed out includes equality: with CurrentAmount 500 and MaxAmount 500, maxedOut_show
            // is sent.
            var state = piggyDto.State.CurrentAmount >= piggyDto.State.MaxAmount
                ? "maxedOut_show"
                : "maxedOut_hide";
            MaxedOutStates.SendEvent(state);
        }

        private async Task ShowPaymentInfo(HeadlinePiggyBankInfoDTO piggyDto)
        {
            LoyaltyPointsText.Text = NumberFormatter.Format(
                piggyDto.PaymentOptionWrapper.PaymentOption.ContributionPoints);

            // Each payment option is passed to Prepare before its local price is set; the no-promo
            // option gets its own Prepare call below.
            await _priceFormatter
                .Prepare(new List<PaymentOptionBase>
                {
                    piggyDto.PaymentOptionWrapper.PaymentOption
                });

            PriceText.SetupLocalPriceSafe(_priceFormatter, piggyDto.PaymentOptionWrapper.PaymentOption);

            if (piggyDto.HasSalePromotion())
            {
                LogoTextStates.SendEvent("text_sale");

                SaleBadgeStates.SendEvent("sale_show");
                await _priceFormatter.Prepare(new List<PaymentOptionBase> { piggyDto.PaymentOptionNoPromoWrapper.PaymentOption });
                OldPriceText.SetupLocalPriceSafe(_priceFormatter,
                    piggyDto.PaymentOptionNoPromoWrapper.PaymentOption);
            }
            else
            {
                LogoTextStates.SendEvent("text_regular");

                SaleBadgeStates.SendEvent("sale_hide");
            }
        }

        private void ShowChips(HeadlinePiggyBankInfoDTO piggyDto)
        {
            // A null state, null collectibles or an empty list leaves the chips area untouched.
            var items = piggyDto.State?.Collectibles?.GetSorted();
            if ((items?.Count ?? 0) == 0)
                return;

            // The event name carries the item count, so three collectibles send gifts_3.
            Gifts.SendEvent($"gifts_{items.Count}");

            var i = 0;
            var multiplier = piggyDto.GetChipsMultiplier();

            // The flag shows only for a multiplier above 1; with 1 it is hidden, but the text is
            // still set.
            MultiplierFlagStatesLogo.SendEvent(multiplier > 1 ? "flag_show" : "flag_hide");

            MultiplierFlagStatesLogomultiplierFlagText.Text = multiplier.ToString();

            foreach (var item in items)
            {
                // First throws if a collectible has no chipType entry, so every collectible must
                // carry one.
                var chipType = item.CurrencyParams.First(x => x.Key == "chipType").Value;
                // A null PromoAmount shows as 0.
                var amount = (int)(item.PromoAmount ?? 0);

                var (amountText, itemHolder, flagStates) = SelectCollectableHolders();

                amountText.Text = amount.ToString();

                flagStates.SendEvent(multiplier > 1 ? "flag_show" : "flag_hide");
                
                // The per-item multiplier text is looked up by id inside the flag state node and
                // set only if it is found.
                var multiplierText = flagStates.FindById<BitmapTextNode>("multiplierFlagText");
                if (multiplierText != null)
                    multiplierText.Text = multiplier.ToString();

                //collectable item
                var furmojiItemNode = _sceneLoaderConfiguration.LoadDefaultScene("universal_item", "xmas_magic_chips");
                if (furmojiItemNode != null)
                {
                    furmojiItemNode.Initialize();

                    _bundleItemParameterHelper.SetupParameters("xmas_magic_chips",
                        furmojiItemNode,
                        new Dictionary<string, string>
                        {
                            {"chip_type", chipType}
                        });

                    itemHolder.AddChild(furmojiItemNode);
                }

                i++;
            }
        }

        /// <summary>
        /// Returns the slot-0 amount text, item holder and multiplier flag nodes as a named tuple;
        /// ShowChips writes every collectible into these same nodes.
        /// </summary>
        private (BitmapTextNode Amount, Node ItemHolder, Node MultiplierFlagStates) SelectCollectableHolders()
        {
           var col = (
                Amount_0 ,
                ItemHolder_0,
                MultiplierFlagStates_0
                );

            return col;
        }
    }
}
