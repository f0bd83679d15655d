/*
 * Fills the Halloween piggy bank popup: the max-out badge, price and sale badge, loyalty points,
 * and up to five chip reward slots in either the offer group or the collected group. It also steps
 * the break animation through the Modes states, one call at a time. The public Show methods run
 * their node changes through Game.Marshal. The two chip methods take a flag so a caller can apply
 * the changes directly instead. Both chip paths share one private filler, which is given the
 * holder node and a slot selector.
 */
using Solrivex.FeaturePlugins.Halloween.BaseViews;
namespace Solrivex.FeaturePlugins.Halloween.Piggy
{
    using Common.Payments.PriceFormatting;
    using Common.Util;
    using Features.Common.BundleItems;
    using Features.Common.MarketingResources;
    using FeaturePlugins.HeadlinePiggy;
    using Network.Api.Common.Dto;
    using Pulse;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pulse.Scene;

    public class HalloweenPiggyView : HalloweenHlPiggyfeaturePiggyMainViewBase
    {
        private readonly IDefaultSceneLoaderConfiguration _sceneLoaderConfiguration;
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly IPriceFormatter _priceFormatter;

        public HalloweenPiggyView(
            Node root,
            IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper,
            IPriceFormatter priceFormatter) :
            base(root)
        {
            _sceneLoaderConfiguration = sceneLoaderConfiguration;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _priceFormatter = priceFormatter;
        }

        public void ShowMaxOut(HeadlinePiggyBankInfoDTO piggyInfo)
        {
            Game.Marshal(() =>
            {
                // Missing amounts count as zero, so a state with neither amount set counts as
                // maxed out. This method only shows the badge and never hides it.
                var currentAmount = piggyInfo.State.CurrentAmount ?? 0;
                var maxAmount = piggyInfo.State.MaxAmount ?? 0;
                var isMaxedOut = maxAmount <= currentAmount;
                if (isMaxedOut) MaxedOutStates.SendEvent("maxedOut_show");
            });
        }

        public void ShowPaymentInfo(HeadlinePiggyBankInfoDTO piggyDto)
        {
            // Loyalty points go through their own Game.Marshal call, separate from the price block
            // below.
            ShowLoyaltyPoints(piggyDto.PaymentOptionWrapper.PaymentOption.ContributionPoints);
            Game.Marshal(() =>
            {
                PriceText.SetupLocalPriceSafe(_priceFormatter, piggyDto.PaymentOptionWrapper.PaymentOption);
                // With a sale, the badge is shown and the old price comes from the no-promo
                // payment option; without a sale, the badge is hidden.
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
            Game.Marshal(() =>
            {
                // The points are formatted by NumberFormatter with the argument 2, and a null
                // value is passed on unchanged.
                LoyaltyPointsText.Text = NumberFormatter.Format(points, 2);
            });
        }
        
        /// <summary>
        /// Offer slots: rewards go into Gifts, and when multiplier is above 1 each slot also shows
        /// a multiplier flag. A null or empty list changes nothing.
        /// </summary>
        public void ShowCollectableValues(List<HeadlinePiggyBankCollectibleDTO> collectables, int multiplier, bool marshal)
        {
            if ((collectables?.Count ?? 0) == 0) return;
            if (marshal) Game.Marshal(() => ShowCollectableValues(collectables, Gifts, SelectCollectableHolders, multiplier));
            else ShowCollectableValues(collectables, Gifts, SelectCollectableHolders, multiplier);
        }

        /// <summary>
        /// Collected slots go into GiftsCollect; a multiplier of -1 keeps the multiplier flags
        /// hidden.
        /// </summary>
        public void ShowCollectedValues(List<HeadlinePiggyBankCollectibleDTO> collectables, bool marshal)
        {
            if ((collectables?.Count ?? 0) == 0) return;
            if (marshal) Game.Marshal(() => ShowCollectableValues(collectables, GiftsCollect, SelectCollectedHolders, -1));
            else ShowCollectableValues(collectables, GiftsCollect, SelectCollectedHolders, -1);
        }
        
        private void ShowCollectableValues(
            List<HeadlinePiggyBankCollectibleDTO> collectables,
            Node collectableHolder,
            Func<int, ValueTuple<BitmapTextNode, Node>> holderSelector,
            int multiplier)
        {
            if ((collectables?.Count ?? 0) == 0) return;

            // The reward count selects the holder layout; for example, three rewards send gifts_3
            // to the holder node.
            collectableHolder.SendEvent($"gifts_{collectables.Count}");
            var i = 0;
            foreach (var collectable in collectables)
            {
                // First throws if a reward has no chipType entry; HalloweenPiggyManager adds one
                // to every reward it builds.
                var chipsType = collectable.CurrencyParams.First(x => x.Key == "chipType");
                var typeName = chipsType.Value;
                // PromoAmount is shown truncated to int, with null read as 0, so 12.9 shows as 12.
                var amount = (int)collectable.PromoAmount.GetValueOrDefault();
                // Slot i comes from the selector, which throws ArgumentOutOfRangeException from
                // the sixth reward on because only slots 0 to 4 exist.
                var (chipAmountText, itemHolder) = holderSelector(i);
                chipAmountText.Text = amount.ToString();

                if (multiplier > 1)
                {
                    ShowMultiplierFlag(i, multiplier);
                }

                // A chip node is added to the holder on every call, so filling the same slots
                // twice leaves two chip nodes in each holder. When the scene loader returns null,
                // the slot keeps its amount text but gets no chip icon.
                var chipNode = _sceneLoaderConfiguration.LoadDefaultScene("universal_item", "halloween_hl_chips");
                if (chipNode != null)
                {
                    chipNode.Initialize();
                    // The reward's chip type string becomes the chip_type parameter of the loaded
                    // chip scene.
                    _bundleItemParameterHelper.SetupParameters("halloween_hl_chips", chipNode, new Dictionary<string, string>
                    {
                        {"chip_type", typeName}
                    }, true);
                    itemHolder.AddChild(chipNode);
                }

                i++;
            }
        }

        /// <summary>
        /// Writes the multiplier into the flag text of slot giftIndex and shows that flag. For
        /// example, multiplier 3 on gift 1 sets the MultiplierFlagStates_1 text to 3. Indexes
        /// outside 0 to 4 throw.
        /// </summary>
        private void ShowMultiplierFlag(int giftIndex, int multiplier)
        {
            Node flag;
            switch (giftIndex)
            {
                case 0:
                    flag = MultiplierFlagStates_0;
                    MultiplierFlagStates_0multiplierFlagText.Text = multiplier.ToString();
                    break;
                case 1:
                    flag = MultiplierFlagStates_1;
                    MultiplierFlagStates_1multiplierFlagText.Text = multiplier.ToString();
                    break;
                case 2:
                    flag = MultiplierFlagStates_2;
                    MultiplierFlagStates_2multiplierFlagText.Text = multiplier.ToString();
                    break;
                case 3:
                    flag = MultiplierFlagStates_3;
                    MultiplierFlagStates_3multiplierFlagText.Text = multiplier.ToString();
                    break;
                case 4:
                    flag = MultiplierFlagStates_4;
                    MultiplierFlagStates_4multiplierFlagText.Text = multiplier.ToString();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(giftIndex), giftIndex, "Unknown gift index");
            }

            flag.SendEvent("flag_show");
        }

        /// <summary>
        /// Maps a slot index to the amount text and item holder in the offer gifts group; indexes
        /// outside 0 to 4 throw.
        /// </summary>
        private ValueTuple<BitmapTextNode, Node> SelectCollectableHolders(int giftIndex)
        {
            BitmapTextNode chipAmountText;
            Node itemHolder;
            switch (giftIndex)
            {
                case 0:
                    chipAmountText = Giftsamount_0;
                    itemHolder = GiftsitemHolder_0;
                    break;
                case 1:
                    chipAmountText = Giftsamount_1;
                    itemHolder = GiftsitemHolder_1;
                    break;
                case 2:
                    chipAmountText = Giftsamount_2;
                    itemHolder = GiftsitemHolder_2;
                    break;
                case 3:
                    chipAmountText = Giftsamount_3;
                    itemHolder = GiftsitemHolder_3;
                    break;
                case 4:
                    chipAmountText = Giftsamount_4;
                    itemHolder = GiftsitemHolder_4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(giftIndex), giftIndex, "Unknown gift index");
            }

            return new ValueTuple<BitmapTextNode, Node>(chipAmountText, itemHolder);
        }

        /// <summary>
        /// Same mapping as SelectCollectableHolders, but over the GiftsCollect group's nodes.
        /// </summary>
        private ValueTuple<BitmapTextNode, Node> SelectCollectedHolders(int giftIndex)
        {
            BitmapTextNode chipAmountText;
            Node itemHolder;
            switch (giftIndex)
            {
                case 0:
                    chipAmountText = GiftsCollectamount_0;
                    itemHolder = GiftsCollectitemHolder_0;
                    break;
                case 1:
                    chipAmountText = GiftsCollectamount_1;
                    itemHolder = GiftsCollectitemHolder_1;
                    break;
                case 2:
                    chipAmountText = GiftsCollectamount_2;
                    itemHolder = GiftsCollectitemHolder_2;
                    break;
                case 3:
                    chipAmountText = GiftsCollectamount_3;
                    itemHolder = GiftsCollectitemHolder_3;
                    break;
                case 4:
                    chipAmountText = GiftsCollectamount_4;
                    itemHolder = GiftsCollectitemHolder_4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(giftIndex), giftIndex, "Unknown gift index");
            }

            return new ValueTuple<BitmapTextNode, Node>(chipAmountText, itemHolder);
        }

        /// <summary>
        /// Advances the break animation and returns true once it has reached its last step.
        /// Automatic mode sends break_auto and returns true at once. Manual mode moves one step per
        /// call: default to break and break to break_anim_0 both return false, break_anim_0 to
        /// break_anim_1 returns true, and break_anim_1 returns true without sending an event. Any
        /// other state returns false. The states are checked in this order, so the first active
        /// match wins.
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
