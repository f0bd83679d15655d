/*
 * Fills the main piggy bank screen from a piggy bank DTO and drives its break animation.
 * ShowMaxOut, ShowPaymentInfo and PiggyShowLoyaltyPoints always run their view writes through
 * ContextMarshaller.Marshal on _view.PiggyGame. The two chip methods let the caller skip that
 * step. Both chip layouts share one loop that takes a selector delegate, which maps slot indices 0
 * to 4 onto that layout's nodes, so a sixth chip throws. PiggyBreakInner reads the active state of
 * the Modes node and sends the next event, returning true once the last stage is reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Views
{
    /// <summary>
    /// Drives the main piggy screen; most members marshal to the PiggyGame context, unless the
    /// caller opts out.
    /// </summary>
    public class AbstractHeadlinePiggyView<TManager> where TManager : IHeadlineManagerWithPiggy
    {
        /// <summary>
        /// Used by SetupLocalPriceSafe for both the current price and the old price.
        /// </summary>
        private readonly IPriceFormatter _priceFormatter;
        /// <summary>
        /// Loads a fresh "universal_item" scene for each chip slot, keyed by the purchase type from
        /// _piggyConstants.
        /// </summary>
        private readonly IDefaultSceneLoaderConfiguration _sceneLoaderConfiguration;
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        /// <summary>
        /// Every node written by this class belongs to this view, and its PiggyGame node is the
        /// context that marshalled work runs on.
        /// </summary>
        private readonly IHeadlinePiggyView _view;
        /// <summary>
        /// Supplies the PurchaseType used both to load chip scenes and to set up their parameters.
        /// </summary>
        private readonly IHeadlinePiggyConstants<TManager> _piggyConstants;

        public AbstractHeadlinePiggyView(
            IHeadlinePiggyView view, 
            IPriceFormatter priceFormatter,
            IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper,
            IHeadlinePiggyConstants<TManager> piggyConstants)
        {
            _priceFormatter = priceFormatter;
            _sceneLoaderConfiguration = sceneLoaderConfiguration;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _piggyConstants = piggyConstants;
            _view = view;
        }

        public void ShowMaxOut(HeadlinePiggyBankInfoDTO piggyInfo)
        {
            // State is read without a null check, so callers must pass a DTO whose State is set.
            ContextMarshaller.Marshal(_view.PiggyGame, () =>
            {
                // Missing amounts count as 0, so with both null the bank counts as maxed out (0 <=
                // 0).
                var currentAmount = piggyInfo.State.CurrentAmount.GetValueOrDefault();
                var maxAmount = piggyInfo.State.MaxAmount.GetValueOrDefault();
                // For example, current 500 and max 500 give true, while current 499 and max 500
                // give false.
                var isMax = maxAmount <= currentAmount;

                // This only ever shows the maxed-out state; it never hides one already shown.
                if (isMax)
                    _view.MaxedOutStates.SendEvent("maxedOut_show");
            });
        }

        /// <summary>
        /// Updates the loyalty points, then the price block, as two separately marshalled pieces of
        /// work.
        /// </summary>
        public void ShowPaymentInfo(HeadlinePiggyBankInfoDTO piggyDto)
        {
            // Loyalty points are marshalled on their own, separately from the price block below.
            PiggyShowLoyaltyPoints(piggyDto.PaymentOptionWrapper.PaymentOption.ContributionPoints);

            ContextMarshaller.Marshal(_view.PiggyGame, () =>
            {
                // The current price comes from the option that may carry the promotion.
                _view.PriceText.SetupLocalPriceSafe(_priceFormatter, piggyDto.PaymentOptionWrapper.PaymentOption);

                // Without a sale the badge is hidden, but OldPriceText keeps whatever it showed
                // before.
                if (piggyDto.HasSalePromotion())
                {
                    _view.SaleBadgeStates.SendEvent("sale_show");
                    // The old price is the regular price, taken from the option without the
                    // promotion.
                    _view.OldPriceText.SetupLocalPriceSafe(_priceFormatter, piggyDto.PaymentOptionNoPromoWrapper.PaymentOption);
                }
                else
                {
                    _view.SaleBadgeStates.SendEvent("sale_hide");
                }
            });
        }

        /// <summary>
        /// A nullable value is passed straight to NumberFormatter.Format, so callers can refresh
        /// only the points with this method.
        /// </summary>
        public void PiggyShowLoyaltyPoints(double? points)
        {
            ContextMarshaller.Marshal(_view.PiggyGame, () =>
            {
                _view.LoyaltyPointsText.Text = NumberFormatter.Format(points);
            });
        }

        /// <summary>
        /// Pass marshal false only when already running on the view's context.
        /// </summary>
        public void ShowCollectableValues(List<HeadlinePiggyBankCollectibleDTO> collectables, int multiplier, bool marshal)
        {
            // Empty input returns before marshalling, so no work is queued that would do nothing.
            if ((collectables?.Count ?? 0) == 0) return;
            
            if (marshal)
                ContextMarshaller.Marshal(_view.PiggyGame, () => ShowCollectableValues(collectables, _view.Gifts, SelectCollectableHolders, multiplier));
            else
                ShowCollectableValues(collectables, _view.Gifts, SelectCollectableHolders, multiplier);
        }

        public void PiggyShowCollectedValues(List<HeadlinePiggyBankCollectibleDTO> collectables, bool marshal)
        {
            // Same empty guard as ShowCollectableValues, checked before any marshalling.
            if ((collectables?.Count ?? 0) == 0) return;
            
            if (marshal)
                ContextMarshaller.Marshal(_view.PiggyGame, () => ShowCollectableValues(collectables, _view.GiftsCollect, SelectCollectedHolders, -1));
            else
                ShowCollectableValues(collectables, _view.GiftsCollect, SelectCollectedHolders, -1);
        }

        /// <summary>
        /// The holder selector picks which slot set is filled, so the same loop serves both the
        /// gifts and the collect layouts.
        /// </summary>
        protected virtual void ShowCollectableValues(List<HeadlinePiggyBankCollectibleDTO> collectables, Node collectableHolder, Func<int, (BitmapTextNode, Node)> holderSelector, int multiplier)
        {
            // This check repeats here because overrides and direct callers of this protected
            // method bypass the public guards.
            if ((collectables?.Count ?? 0) == 0) return;

            // The count picks the layout state, e.g. three chips send "gifts_3".
            collectableHolder.SendEvent($"gifts_{collectables.Count}");

            var index = 0;
            // The index doubles as the slot number; a sixth chip throws in the selector after five
            // slots have already been filled.
            foreach (var collectable in collectables)
            {
                var chipType = "";

                if (collectable.CurrencyParams != null)
                {
                    // First throws InvalidOperationException when the list has no "chipType"
                    // entry.
                    var chipTypeParam = collectable.CurrencyParams.First(x => x.Key == "chipType");
                    chipType = chipTypeParam.Value;
                }
                else
                {
                    // Without currency params, the currency type itself names the chip.
                    chipType = collectable.CurrencyType;
                }
                // For example, 12.9 shows as 12 and a null amount shows as 0.
                var amount = (int)collectable.PromoAmount.GetValueOrDefault();

                // The selector decides which layout's slots are written for this index.
                var (amountHolder, chipHolder) = holderSelector(index);
                amountHolder.Text = NumberFormatter.Format(amount);

                // A flag is only ever shown here, never hidden; a slot flagged earlier stays
                // flagged.
                if (multiplier > 1)
                {
                    // This always writes the gifts-layout flag nodes, whichever layout the
                    // selector fills.
                    ShowMultiplierFlag(index, multiplier);
                }
                
                // Each call adds another chip scene to the holder, so filling the same slots twice
                // leaves two chips in each.
                var chip = _sceneLoaderConfiguration.LoadDefaultScene("universal_item", _piggyConstants.PurchaseType);
                if (chip != null)
                {
                    // The chip is initialized before its parameters are set and before it is
                    // attached to the holder.
                    chip.Initialize();

                    // The only parameter passed is chip_type, which tells the item scene which
                    // chip to draw.
                    _bundleItemParameterHelper.SetupParameters(
                        _piggyConstants.PurchaseType,
                        chip,
                        new Dictionary<string, string>()
                        {
                            {"chip_type", chipType},
                        },
                        noMask: true);

                    chipHolder.AddChild(chip);
                }

                index++;
            }
        }

        /// <summary>
        /// Sets the flag text and shows the flag for one of the five gift slots; other indices
        /// throw.
        /// </summary>
        protected void ShowMultiplierFlag(int giftIndex, int multiplier)
        {
            Node multiplerNode;
                 
            // Only five flag slots exist, matching the five holders the selectors map.
            switch (giftIndex)
            {
                case 0:
                    multiplerNode = _view.MultiplierFlagStates_0;
                    // The text is set before the flag is shown, so the flag never appears with old
                    // text.
                    _view.MultiplierFlagStates_0multiplierFlagText.Text = multiplier.ToString();
					break;
                case 1:
                    multiplerNode = _view.MultiplierFlagStates_1;
                    _view.MultiplierFlagStates_1multiplierFlagText.Text = multiplier.ToString();
					break;
                case 2:
                    multiplerNode = _view.MultiplierFlagStates_2;
                    _view.MultiplierFlagStates_2multiplierFlagText.Text = multiplier.ToString();
					break;
                case 3:
                    multiplerNode = _view.MultiplierFlagStates_3;
                    _view.MultiplierFlagStates_3multiplierFlagText.Text = multiplier.ToString();
					break;
                case 4:
                    multiplerNode = _view.MultiplierFlagStates_4;
                    _view.MultiplierFlagStates_4multiplierFlagText.Text = multiplier.ToString();
					break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(giftIndex),giftIndex,$"Unknown gift index");
            }
            
            // Only one event is sent here; hiding a flag is left to other code.
            multiplerNode.SendEvent("flag_show");
        }

        /// <summary>
        /// Maps a slot index to the amount text and item holder of the gifts layout.
        /// </summary>
        private (BitmapTextNode, Node) SelectCollectableHolders(int giftIndex)
        {
            BitmapTextNode amount;
            Node itemHolder;

            switch (giftIndex)
            {
                case 0:
                    amount = _view.Giftsamount_0;
                    itemHolder = _view.GiftsitemHolder_0;
                    break;
                case 1:
                    amount = _view.Giftsamount_1;
                    itemHolder = _view.GiftsitemHolder_1;
                    break;
                case 2:
                    amount = _view.Giftsamount_2;
                    itemHolder = _view.GiftsitemHolder_2;
                    break;
                case 3:
                    amount = _view.Giftsamount_3;
                    itemHolder = _view.GiftsitemHolder_3;
                    break;
                case 4:
                    amount = _view.Giftsamount_4;
                    itemHolder = _view.GiftsitemHolder_4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(giftIndex),giftIndex,$"Unknown gift index");
            }

            return (amount, itemHolder);
        }

        /// <summary>
        /// Maps a slot index to the amount text and item holder of the collect layout, with the
        /// same index range as the gifts layout.
        /// </summary>
        private (BitmapTextNode, Node) SelectCollectedHolders(int giftIndex)
        {
            BitmapTextNode amount;
            Node itemHolder;

            switch (giftIndex)
            {
                case 0:
                    amount = _view.GiftsCollectamount_0;
                    itemHolder = _view.GiftsCollectitemHolder_0;
                    break;
                case 1:
                    amount = _view.GiftsCollectamount_1;
                    itemHolder = _view.GiftsCollectitemHolder_1;
                    break;
                case 2:
                    amount = _view.GiftsCollectamount_2;
                    itemHolder = _view.GiftsCollectitemHolder_2;
                    break;
                case 3:
                    amount = _view.GiftsCollectamount_3;
                    itemHolder = _view.GiftsCollectitemHolder_3;
                    break;
                case 4:
                    amount = _view.GiftsCollectamount_4;
                    itemHolder = _view.GiftsCollectitemHolder_4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(giftIndex),giftIndex,$"Unknown gift index");
            }

            return (amount, itemHolder);
        }
        
        /// <summary>
        /// Advances the break animation one step per manual tap: default, break, break_anim_0,
        /// break_anim_1.
        /// </summary>
        public bool PiggyBreakInner(bool manualBreak = true)
        {
            // The automatic break skips the tap sequence and reports done at once.
            if (!manualBreak)
            {
                // Unlike the tap path, this does not check which state is active first.
                _view.Modes.SendEvent("break_auto");
                return true;
            }

            // The checks run in stage order, so each tap moves exactly one step. For example, a
            // first tap in default sends "break" and returns false, and a third tap sends
            // "break_anim_1" and returns true.
            if (_view.Modes.AnyActiveState("default"))
            {
                _view.Modes.SendEvent("break");
            }
            else if (_view.Modes.AnyActiveState("break"))
            {
                _view.Modes.SendEvent("break_anim_0");
            }
            else if (_view.Modes.AnyActiveState("break_anim_0"))
            {
                _view.Modes.SendEvent("break_anim_1");
                // True once the last animation stage is reached, and on any later tap.
                return true;
            }
            else if (_view.Modes.AnyActiveState("break_anim_1"))
            {
                // No event is sent once the last stage is active, so extra taps change nothing.
                return true;
            }
            // False while earlier stages are running or when none of the known states is active.
            return false;
        }
    }
}
