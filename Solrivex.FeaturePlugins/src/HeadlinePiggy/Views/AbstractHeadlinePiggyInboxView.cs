/*
 * Fills a piggy bank inbox view from a bank info DTO, and fills nothing when the DTO has no state.
 * FillValues runs three steps in order: it toggles the maxed-out state, writes loyalty points and
 * localized prices, and then places the collectible chips into fixed slots.
 * SelectCollectableHolders picks each chip's slot by index. Every slot gets an amount, a
 * multiplier flag and a loaded universal item scene configured with the chip type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Views
{
    public class AbstractHeadlinePiggyInboxView<TManager> where TManager : IHeadlineManagerWithPiggy
    {
        private readonly IDefaultSceneLoaderConfiguration _sceneLoaderConfiguration;
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IHeadlinePiggyConstants<TManager> _headlineConstants;
        private readonly IHeadlinePiggyInboxView _inboxView;

        public AbstractHeadlinePiggyInboxView(
            IHeadlinePiggyInboxView inboxView,
            IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper,
            IPriceFormatter priceFormatter,
            IHeadlinePiggyConstants<TManager> headlineConstants)
        {
            _sceneLoaderConfiguration = sceneLoaderConfiguration;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _priceFormatter = priceFormatter;
            _headlineConstants = headlineConstants;
            _inboxView = inboxView;
        }

        public async Task FillValues(HeadlinePiggyBankInfoDTO piggyDto)
        {
            // A null state stops all filling, so none of the view's states change.
            if (piggyDto.State == null) return;

            ShowMaxedOut(piggyDto);

            // Awaited with ConfigureAwait(false), so ShowChips need not resume on the context that
            // called FillValues.
            await ShowPaymentInfo(piggyDto).ConfigureAwait(false);

            ShowChips(piggyDto);
        }

        private void ShowMaxedOut(HeadlinePiggyBankInfoDTO piggyDto)
        {
            // The bank counts as maxed out once the current amount reaches the cap: 500 of 500
            // sends maxedOut_show, and 499 of 500 sends maxedOut_hide.
            var state = piggyDto.State.CurrentAmount >= piggyDto.State.MaxAmount ? "maxedOut_show" : "maxedOut_hide";
            _inboxView.MaxedOutStates.SendEvent(state);
        }

        private async Task ShowPaymentInfo(HeadlinePiggyBankInfoDTO piggyDto)
        {
            _inboxView.LoyaltyPointsText.Text = NumberFormatter.Format(piggyDto.PaymentOptionWrapper.PaymentOption.ContributionPoints);
            
            // The formatter is prepared with the option before SetupLocalPriceSafe reads it for
            // the price text.
            await _priceFormatter.Prepare(new List<PaymentOptionBase> {piggyDto.PaymentOptionWrapper.PaymentOption});
            _inboxView.PriceText.SetupLocalPriceSafe(_priceFormatter, piggyDto.PaymentOptionWrapper.PaymentOption);

            // On a sale, the logo and badge switch to their sale states. The old price text then
            // shows the option without the promotion, prepared the same way before it is written.
            if (piggyDto.HasSalePromotion())
            {
                _inboxView.LogoTextStates.SendEvent("text_sale");
                _inboxView.SaleBadgeStates.SendEvent("sale_show");
                await _priceFormatter.Prepare(new List<PaymentOptionBase> {piggyDto.PaymentOptionNoPromoWrapper.PaymentOption});
                _inboxView.OldPriceText.SetupLocalPriceSafe(_priceFormatter, piggyDto.PaymentOptionNoPromoWrapper.PaymentOption);
            }
            else
            {
                _inboxView.LogoTextStates.SendEvent("text_regular");
                _inboxView.SaleBadgeStates.SendEvent("sale_hide");
            }
        }
        
        protected virtual void ShowChips(HeadlinePiggyBankInfoDTO piggyDto)
        {
            // A null state, a null collectible set or a null sorted result all count as zero
            // items. Zero items returns before any slot or flag is touched.
            var collectables = piggyDto.State?.Collectibles?.GetSorted();
            if ((collectables?.Count ?? 0) == 0) return;

            // The gift state name carries the count; for example, three collectibles send gifts_3.
            _inboxView.Gifts.SendEvent($"gifts_{collectables.Count}");

            var index = 0;

            // One multiplier applies to every chip. A value of 2 shows the logo flag and each
            // slot's flag with the text 2, while 1 hides them.
            var chipsMultiplier = piggyDto.GetChipsMultiplier();

            _inboxView.MultiplierFlagStatesLogo.SendEvent(chipsMultiplier > 1 ? "flag_show" : "flag_hide");
            _inboxView.MultiplierFlagStatesLogomultiplierFlagText.Text = chipsMultiplier.ToString();

            foreach (var collectable in collectables)
            {
                var chipType = "";

                // When parameters exist, the chip type comes from the chipType currency parameter,
                // and First throws if no entry has that key. Without parameters, the currency type
                // is used.
                if (collectable.CurrencyParams != null)
                {
                    var chipTypeParam = collectable.CurrencyParams.First(x => x.Key == "chipType");
                    chipType = chipTypeParam.Value;
                }
                else
                {
                    chipType = collectable.CurrencyType;
                }
                // A missing promo amount becomes 0 before the int conversion.
                var amount = (int)collectable.PromoAmount.GetValueOrDefault();

                // Slots exist only for indexes 0 to 4, so a sixth collectible makes
                // SelectCollectableHolders throw ArgumentOutOfRangeException after the first five
                // slots are filled.
                var (amountHolder, chipHolder, multiplerNode) = SelectCollectableHolders(index);

                amountHolder.Text = NumberFormatter.Format(amount);

                multiplerNode.SendEvent(chipsMultiplier > 1 ? "flag_show" : "flag_hide");
                // The flag's text node is optional; when it is absent, only the flag state
                // changes.
                var multiplierText = multiplerNode.FindById<BitmapTextNode>("multiplierFlagText");
                if (multiplierText != null) multiplierText.Text = chipsMultiplier.ToString();

                // A new item scene is loaded for each chip. If loading returns null, the slot
                // keeps its amount and flag but gets no item.
                var itemNode = _sceneLoaderConfiguration.LoadDefaultScene("universal_item", _headlineConstants.PurchaseType);
                if (itemNode != null)
                {
                    // The item is initialized before its parameters are set and before it is added
                    // to the slot's holder.
                    itemNode.Initialize();

                    _bundleItemParameterHelper.SetupParameters(
                        _headlineConstants.PurchaseType, itemNode,
                        new Dictionary<string, string> {{"chip_type", chipType}},
                        noMask: true);

                    chipHolder.AddChild(itemNode);
                }

                index++;
            }
        }

        /// <summary>
        /// Maps a gift index to its amount text, item holder and multiplier flag node, returned in
        /// the order ShowChips deconstructs them.
        /// </summary>
        protected (BitmapTextNode,Node,Node) SelectCollectableHolders(int giftIndex)
        {
            BitmapTextNode amount;
            Node itemHolder;
            Node multiplerNode;

            switch (giftIndex)
            {
                case 0:
                    amount = _inboxView.Amount_0;
                    itemHolder = _inboxView.ItemHolder_0;
                    multiplerNode = _inboxView.MultiplierFlagStates_0;
                    break;
                case 1:
                    amount = _inboxView.Amount_1;
                    itemHolder = _inboxView.ItemHolder_1;
                    multiplerNode = _inboxView.MultiplierFlagStates_1;
                    break;
                case 2:
                    amount = _inboxView.Amount_2;
                    itemHolder = _inboxView.ItemHolder_2;
                    multiplerNode = _inboxView.MultiplierFlagStates_2;
                    break;
                case 3:
                    amount = _inboxView.Amount_3;
                    itemHolder = _inboxView.ItemHolder_3;
                    multiplerNode = _inboxView.MultiplierFlagStates_3;
                    break;
                case 4:
                    amount = _inboxView.Amount_4;
                    itemHolder = _inboxView.ItemHolder_4;
                    multiplerNode = _inboxView.MultiplierFlagStates_4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(giftIndex),giftIndex,$"Unknown gift index");
               
            }

            return (amount, itemHolder, multiplerNode);
        }
    }
}
