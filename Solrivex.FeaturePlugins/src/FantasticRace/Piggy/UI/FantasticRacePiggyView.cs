/*
 * Fills and animates the piggy-bank screen: the price and sale badge, loyalty points, a maxed-out
 * badge, up to five gift slots for collectable or collected chips, and the stepped break
 * animation. The public display methods hand their work to the game context through
 * ContextMarshaller. The chip methods marshal only when asked, so callers already on that context
 * can pass false. Chip slots are looked up by index through two selectors, one for the gift row
 * and one for the collect row. Each chip gets a loaded item scene set to its chip type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Resources;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.Services;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.UI
{
    public class FantasticRacePiggyView : FantasticRacePiggyfeaturePiggyMainViewBase
    {
        private readonly IViewFactory _viewFactory;
        private readonly IDefaultSceneLoaderConfiguration _sceneLoaderConfiguration;
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IFantasticRacePiggyManager _piggyManager;

        public FantasticRacePiggyView(Node root, IViewFactory viewFactory, IDefaultSceneLoaderConfiguration sceneLoaderConfiguration, IBundleItemParameterHelper bundleItemParameterHelper, IPriceFormatter priceFormatter, IFantasticRacePiggyManager piggyManager)
            : base(root)
        {
            _viewFactory = viewFactory;
            _sceneLoaderConfiguration = sceneLoaderConfiguration;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _priceFormatter = priceFormatter;
            _piggyManager = piggyManager;
        }

        public void ShowMaxOut(HeadlinePiggyBankInfoDTO piggyInfo)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                // Missing amounts count as zero. For example, max 1000 with current 1000 shows the
                // badge, max 1000 with current 999 does not, and a missing maximum with a current
                // of 0 or more shows it.
                var currentAmount = piggyInfo.State.CurrentAmount ?? 0;
                var maxAmount = piggyInfo.State.MaxAmount ?? 0;
                var isMaxAmount = maxAmount <= currentAmount;
                // Only the show event is sent here; a bank below its maximum leaves the badge
                // state untouched.
                if (isMaxAmount)
                {
                    MaxedOutStates.SendEvent("maxedOut_show");
                }
            });
        }

        public void ShowPaymentInfo(HeadlinePiggyBankInfoDTO piggyDto)
        {
            // The loyalty points are marshalled on their own, before the price work is queued.
            ShowLoyaltyPoints(piggyDto.PaymentOptionWrapper.PaymentOption.ContributionPoints);
            ContextMarshaller.Marshal(Game, () =>
            {
                PriceText.SetupLocalPriceSafe(_priceFormatter, piggyDto.PaymentOptionWrapper.PaymentOption);
                // With a sale, the old price comes from the no-promotion payment option and is
                // shown along with the badge.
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

        public void ShowCollectableValues(List<HeadlinePiggyBankCollectibleDTO> collectables, int multiplier, bool marshal)
        {
            // A null or empty list returns before anything is marshalled, and the slots stay as
            // they were.
            if ((collectables?.Count ?? 0) == 0)
                return;

            if (marshal)
                ContextMarshaller.Marshal(Game, () => ShowCollectableValues(collectables, Gifts, SelectCollectableHolders, multiplier));
            else
                ShowCollectableValues(collectables, Gifts, SelectCollectableHolders, multiplier);
        }

        /// <summary>
        /// Collected chips pass -1 as the multiplier, so no multiplier flags appear on the collect
        /// row.
        /// </summary>
        public void ShowCollectedValues(List<HeadlinePiggyBankCollectibleDTO> collectables, bool marshal)
        {
            if ((collectables?.Count ?? 0) == 0) return;

            if (marshal)
                ContextMarshaller.Marshal(Game, () => ShowCollectableValues(collectables, GiftsCollect, SelectCollectedHolders, -1));
            else
                ShowCollectableValues(collectables, GiftsCollect, SelectCollectedHolders, -1);
        }

        /// <summary>
        /// Sends "gifts_N" so that the holder shows N slots (three chips give "gifts_3"), then
        /// fills slot i with chip i. Each collectable needs a "chipType" currency param or First
        /// throws, and a sixth chip throws from the slot selector because only indexes 0 to 4
        /// exist.
        /// </summary>
        private void ShowCollectableValues(List<HeadlinePiggyBankCollectibleDTO> collectables, Node collectableHolder, Func<int, (BitmapTextNode amountText, Node itemHolder)> holderSelector, int multiplier)
        {
            if ((collectables?.Count ?? 0) == 0) return;

            collectableHolder.SendEvent($"gifts_{collectables.Count}");

            var index = 0;
            foreach (var collectable in collectables)
            {
                var chipType = collectable.CurrencyParams.First(x => x.Key == "chipType").Value;
                // The promo amount is shown, not Amount, truncated to int, so 12.7 displays as 12
                // and a missing value as 0.
                var promoAmount = (int)collectable.PromoAmount.GetValueOrDefault();
                var (amountText, itemHolder) = holderSelector(index);
                amountText.Text = promoAmount.ToString();

                // Flags appear only for multipliers above 1; a multiplier of 1 or the collect
                // row's -1 shows none.
                if (multiplier > 1)
                {
                    ShowMultiplierFlag(index, multiplier);
                }

                var node = _sceneLoaderConfiguration.LoadDefaultScene("universal_item", "fantastic_race_chips");
                // If the item scene does not load, the slot keeps its amount text but gets no chip
                // image.
                if (node != null)
                {
                    node.Initialize();
                    _bundleItemParameterHelper.SetupParameters("fantastic_race_chips", node, new Dictionary<string, string>
                    {
                        {"chip_type", chipType}
                    });

                    itemHolder.AddChild(node);
                }

                index++;
            }
        }

        /// <summary>
        /// Sets the flag text and shows the flag for gift slots 0 to 4; any other index throws.
        /// </summary>
        private void ShowMultiplierFlag(int giftIndex, int multiplier)
        {
            Node flagState;
            switch (giftIndex)
            {
                case 0:
                    flagState = MultiplierFlagStates_0;
                    MultiplierFlagStates_0multiplierFlagText.Text = multiplier.ToString();
                    break;
                case 1:
                    flagState = MultiplierFlagStates_1;
                    MultiplierFlagStates_1multiplierFlagText.Text = multiplier.ToString();
                    break;
                case 2:
                    flagState = MultiplierFlagStates_2;
                    MultiplierFlagStates_2multiplierFlagText.Text = multiplier.ToString();
                    break;
                case 3:
                    flagState = MultiplierFlagStates_3;
                    MultiplierFlagStates_3multiplierFlagText.Text = multiplier.ToString();
                    break;
                case 4:
                    flagState = MultiplierFlagStates_4;
                    MultiplierFlagStates_4multiplierFlagText.Text = multiplier.ToString();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(giftIndex), giftIndex, "Unknown gift index");
            }

            flagState.SendEvent("flag_show");
        }

        /// <summary>
        /// Maps a slot index to the gift row's amount text and item holder; indexes above 4 throw.
        /// </summary>
        private (BitmapTextNode amountText, Node itemHolder) SelectCollectableHolders(int giftIndex)
        {
            BitmapTextNode amountText;
            Node itemHolder;
            switch (giftIndex)
            {
                case 0:
                    amountText = Giftsamount_0;
                    itemHolder = GiftsitemHolder_0;
                    break;
                case 1:
                    amountText = Giftsamount_1;
                    itemHolder = GiftsitemHolder_1;
                    break;
                case 2:
                    amountText = Giftsamount_2;
                    itemHolder = GiftsitemHolder_2;
                    break;
                case 3:
                    amountText = Giftsamount_3;
                    itemHolder = GiftsitemHolder_3;
                    break;
                case 4:
                    amountText = Giftsamount_4;
                    itemHolder = GiftsitemHolder_4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(giftIndex), giftIndex, "Unknown gift index");
            }

            return (amountText, itemHolder);
        }

        /// <summary>
        /// Same mapping as SelectCollectableHolders, but for the collect row shown after a break.
        /// </summary>
        private (BitmapTextNode amountText, Node itemHolder) SelectCollectedHolders(int giftIndex)
        {
            BitmapTextNode amountText;
            Node itemHolder;
            switch (giftIndex)
            {
                case 0:
                    amountText = GiftsCollectamount_0;
                    itemHolder = GiftsCollectitemHolder_0;
                    break;
                case 1:
                    amountText = GiftsCollectamount_1;
                    itemHolder = GiftsCollectitemHolder_1;
                    break;
                case 2:
                    amountText = GiftsCollectamount_2;
                    itemHolder = GiftsCollectitemHolder_2;
                    break;
                case 3:
                    amountText = GiftsCollectamount_3;
                    itemHolder = GiftsCollectitemHolder_3;
                    break;
                case 4:
                    amountText = GiftsCollectamount_4;
                    itemHolder = GiftsCollectitemHolder_4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(giftIndex), giftIndex, "Unknown gift index");
            }

            return (amountText, itemHolder);
        }

        /// <summary>
        /// With manualBreak false, the automatic break plays at once and the method returns true. A
        /// manual break advances one stage per call: default, break, break_anim_0, break_anim_1.
        /// Calls that move into break or break_anim_0 return false. The move into break_anim_1 and
        /// any later call return true, and false is returned when no known stage is active.
        /// </summary>
        public bool BreakInner(bool manualBreak = true)
        {
            if (!manualBreak)
            {
                Modes.SendEvent("break_auto");
                return true;
            }

            // Stages are checked in this order, so the first active one decides. For example,
            // three pig taps starting from default end in break_anim_1 with the results false,
            // false, true.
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
