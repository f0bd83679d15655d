/*
 * Contract for the main headline piggy bank view. It has buttons and click events for info, buy,
 * collect, close and the piggy itself, and five gift slots shown two ways, each with a multiplier
 * flag. It also holds price and loyalty nodes, and methods that fill these from piggy bank DTOs
 * and break the piggy. ShowMaxOut and ShowPaymentInfo take the info DTO, while the two collectable
 * methods take lists of collectibles.
 */
using System;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Views
{
	public interface IHeadlinePiggyView
	{
		ButtonNode PiggyInfoBtn { get; }
        ButtonNode PiggyBuyBtn { get; }

        event Action PiggyCloseBtnClicked;
        event Action PiggyInfoBtnClicked;

        event Action PiggyBuyBtnClicked;
        event Action PiggyCollectBtnClicked;
        event Action PiggyBtnClicked;

        Node Modes { get; }
        Game PiggyGame { get; }

        /// <summary>
        /// Gifts and GiftsCollect each have five slots, numbered 0 to 4, and each slot has an
        /// amount text and an item holder node.
        /// </summary>
        BitmapTextNode Giftsamount_0 { get; }
        BitmapTextNode Giftsamount_1 { get; }
        BitmapTextNode Giftsamount_2 { get; }
        BitmapTextNode Giftsamount_3 { get; }
        BitmapTextNode Giftsamount_4 { get; }
        Node GiftsitemHolder_0 { get; }
        Node GiftsitemHolder_1 { get; }
        Node GiftsitemHolder_2 { get; }
        Node GiftsitemHolder_3 { get; }
        Node GiftsitemHolder_4 { get; }

        BitmapTextNode GiftsCollectamount_0 { get; }
        BitmapTextNode GiftsCollectamount_1 { get; }
        BitmapTextNode GiftsCollectamount_2 { get; }
        BitmapTextNode GiftsCollectamount_3 { get; }
        BitmapTextNode GiftsCollectamount_4 { get; }
        Node GiftsCollectitemHolder_0 { get; }
        Node GiftsCollectitemHolder_1 { get; }
        Node GiftsCollectitemHolder_2 { get; }
        Node GiftsCollectitemHolder_3 { get; }
        Node GiftsCollectitemHolder_4 { get; }

        /// <summary>
        /// Each slot has a flag node and its own multiplierFlagText, indexed like the gift slots.
        /// </summary>
        Node MultiplierFlagStates_0 { get; }
        Node MultiplierFlagStates_1 { get; }
        Node MultiplierFlagStates_2 { get; }
        Node MultiplierFlagStates_3 { get; }
        Node MultiplierFlagStates_4 { get; }

        BitmapTextNode MultiplierFlagStates_0multiplierFlagText { get; }
        BitmapTextNode MultiplierFlagStates_1multiplierFlagText { get; }
        BitmapTextNode MultiplierFlagStates_2multiplierFlagText { get; }
        BitmapTextNode MultiplierFlagStates_3multiplierFlagText { get; }
        BitmapTextNode MultiplierFlagStates_4multiplierFlagText { get; }

        Node ToturialTooltip { get; }

        Node Gifts { get; }
        Node GiftsCollect { get; }

        Node MaxedOutStates { get; }

        BitmapTextNode PriceText { get; }
        Node SaleBadgeStates { get; }
        BitmapTextNode OldPriceText { get; }
        BitmapTextNode LoyaltyPointsText { get; }

		void ShowMaxOut(HeadlinePiggyBankInfoDTO piggyInfo);
		void ShowPaymentInfo(HeadlinePiggyBankInfoDTO piggyDto);
		void PiggyShowLoyaltyPoints(double? points);
		/// <summary>
		/// ShowCollectableValues takes a multiplier and a marshal flag with no default, while
		/// PiggyShowCollectedValues takes only marshal.
		/// </summary>
		void ShowCollectableValues(System.Collections.Generic.List<HeadlinePiggyBankCollectibleDTO> collectables,
	int multiplier, bool marshal);
		void PiggyShowCollectedValues(System.Collections.Generic.List<HeadlinePiggyBankCollectibleDTO> collectables,
	bool marshal);
		/// <summary>
		/// PiggyBreakInner reports its result as a bool, and manualBreak defaults to true when a
		/// caller omits it.
		/// </summary>
		bool PiggyBreakInner(bool manualBreak = true);
	}
}
