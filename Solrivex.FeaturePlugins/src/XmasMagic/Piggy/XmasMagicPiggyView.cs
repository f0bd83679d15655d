/*
 * View for the piggy bank popup, shared by the main screen and the break-result screen. Public
 * methods push data into scene nodes, usually through ContextMarshaller so that updates run on the
 * game context. They also drive named state machines: the max-out badge, the sale badge, the
 * multiplier flag and the Modes machine that plays the break. Both collectable lists go through
 * one private renderer, which takes a holder node and a selector for each gift's amount text and
 * item slot.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.FeaturePlugins.XmasMagic.Piggy
{
    public class XmasMagicPiggyView : ChristmasMagicPiggyfeaturePiggyMainViewBase
    {
        private readonly IDefaultSceneLoaderConfiguration _sceneLoaderConfiguration;
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly IPriceFormatter _priceFormatter;


        public XmasMagicPiggyView(Node root, IDefaultSceneLoaderConfiguration sceneLoaderConfiguration, IBundleItemParameterHelper bundleItemParameterHelper, IPriceFormatter priceFormatter) : base(root)
        {
            _sceneLoaderConfiguration = sceneLoaderConfiguration;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _priceFormatter = priceFormatter;
        }
        
        public void ShowMaxOut(HeadlinePiggyBankInfoDTO piggyInfo)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                // Missing values count as 0. For example, a current amount of 100 and a max of 100
                // counts as full, and so does the case where both are missing.
                var currentAmount = piggyInfo.State.CurrentAmount ?? 0;
                var maxAmount = piggyInfo.State.MaxAmount ?? 0;
                var piggyIsFull = maxAmount <= currentAmount;
                if (piggyIsFull)
                    MaxedOutStates.SendEvent("maxedOut_show");
            });
        }

        public void ShowPaymentInfo(HeadlinePiggyBankInfoDTO piggyDto)
        {
            // The loyalty points are set through their own marshalled call before the price texts.
            ShowLoyaltyPoints(piggyDto.PaymentOptionWrapper.PaymentOption.ContributionPoints);

            ContextMarshaller.Marshal(Game, () =>
            {
                PriceText.SetupLocalPriceSafe(_priceFormatter, piggyDto.PaymentOptionWrapper.PaymentOption);
                // During a sale the non-promotional price is shown as the old price next to the
                // current one. Otherwise the sale badge is hidden.
                if (piggyDto.HasSalePromotion())
                {
                    SaleBadgeStates.SendEvent("sale_show");
                    OldPriceText.SetupLocalPriceSafe(_priceFormatter, piggyDto.PaymentOptionNoPromoWrapper.PaymentOption);
                }
                else
                {
                    SaleBadgeStates.SendEvent("sale_hide");
                }
            });
        }

        public void ShowLoyaltyPoints(double? points)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                LoyaltyPointsText.Text = NumberFormatter.Format(points, 2);
            });
        }

        /// <summary>
        /// A multiplier above 1 shows the multiplier flag. ShowCollectedValues passes -1, so the
        /// flag never appears on the break-result screen.
        /// </summary>
        public void ShowCollectableValues(List<HeadlinePiggyBankCollectibleDTO> collectables, int multiplier, bool marshal)
        {
            if((collectables?.Count ?? 0) == 0)
                return;

            // With marshal set to false, rendering happens right away on the caller's context.
            if(marshal)
                ContextMarshaller.Marshal(Game, () => ShowCollectableValues(collectables, Gifts, SelectCollectableHolders, multiplier));
            else
                ShowCollectableValues(collectables, Gifts, SelectCollectableHolders, multiplier);
        }

        public void ShowCollectedValues(List<HeadlinePiggyBankCollectibleDTO> collectables, bool marshal)
        {
            if((collectables?.Count ?? 0) == 0)
                return;

            if(marshal)
                ContextMarshaller.Marshal(Game, () => ShowCollectableValues(collectables, GiftsCollect, SelectCollectedHolders, -1));
            else
                ShowCollectableValues(collectables, GiftsCollect, SelectCollectedHolders, -1);
        }

        private void ShowCollectableValues(List<HeadlinePiggyBankCollectibleDTO> collectables, Node collectableHolder, System.Func<int, (BitmapTextNode amountHolder, Node itemHolder)> holderSelector, int multiplier)
        {
            if ((collectables?.Count ?? 0) == 0)
                return;

            // The event name carries the count, so three gifts send "gifts_3" and let the scene
            // pick the matching layout.
            collectableHolder.SendEvent($"gifts_{collectables.Count}");

            var giftIndex = 0;
            foreach (var dto in collectables)
            {
                // First throws if a collectable has no chipType parameter. Rewards built by
                // XmasMagicPiggyManager always carry one.
                var chipTypeParam = dto.CurrencyParams.First((x) => x.Key == "chipType");
                var chipType = chipTypeParam.Value;
                // The promotional amount is shown, truncated to int, so 250.9 appears as 250.
                var collectableAmount = (int)dto.PromoAmount.GetValueOrDefault();
                var (amountHolder, itemHolder) = holderSelector(giftIndex);
                amountHolder.Text = NumberFormatter.Format(collectableAmount, 2);

                // The flag is shown again for each gift, but it holds a single value, so repeated
                // calls only rewrite the same text.
                if(multiplier > 1)
                {
                    ShowMultiplierFlag(multiplier);
                }

                // A new item scene is loaded for each gift and added under the slot. If loading
                // returns null, the slot shows only the amount.
                var item = _sceneLoaderConfiguration.LoadDefaultScene("universal_item", "xmas_magic_chips");
                if (item != null)
                {
                    item.Initialize();

                    // The chip type is passed as a parameter so that the shared item scene shows
                    // the matching chip art.
                    _bundleItemParameterHelper.SetupParameters("xmas_magic_chips", item,
                        new Dictionary<string, string>()
                        {
                            { "chip_type", chipType },
                        }, true);
                    
                    itemHolder.AddChild(item);
                }

                ++giftIndex;
            }
        }

        private void ShowMultiplierFlag(int multiplier)
        {
            var flag = MultiplierFlagStates_0;
            MultiplierFlagText.Text = multiplier.ToString();
            flag.SendEvent("flag_show");
        }

        private (BitmapTextNode amountHolder, Node itemHolder) SelectCollectableHolders(int giftIndex)
        {
            var amountHolder = Giftsamount_0;
            var itemHolder = GiftsitemHolder_0;
            return (amountHolder, itemHolder);
        }

        private (BitmapTextNode amountHolder, Node itemHolder) SelectCollectedHolders(int giftIndex)
        {
            var amountHolder = GiftsCollectamount_0;
            var itemHolder = GiftsCollectitemHolder_0;
            return (amountHolder, itemHolder);
        }

        /// <summary>
        /// With manualBreak false, one "break_auto" event plays the whole break and true is
        /// returned. Otherwise each call moves Modes one step: default to break, break to
        /// break_anim_0, and break_anim_0 to break_anim_1. It returns true once break_anim_1 is
        /// reached or is already active, and false for the earlier steps or for an unrecognised
        /// state.
        /// </summary>
        public bool BreakInner(bool manualBreak = true)
        {
            if (!manualBreak)
            {
                Modes.SendEvent("break_auto");
                return true;
            }

            if (Modes.AnyActiveState("default"))
            {
                Modes.SendEvent("break");
            }
            else if (Modes.AnyActiveState("break"))
            {
                Modes.SendEvent("break_anim_0");
            }
            else if (Modes.AnyActiveState("break_anim_0"))
            {
                Modes.SendEvent("break_anim_1");
                return true;
            }
            else if (Modes.AnyActiveState("break_anim_1"))
            {
                return true;
            }
            return false;
        }
    }
}
