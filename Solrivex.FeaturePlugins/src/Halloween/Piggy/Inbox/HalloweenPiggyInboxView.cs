/*
 * Inbox item view for the Halloween piggy-bank offer, built on a scene base class whose nodes it
 * fills. FillValues fills it from a headline piggy-bank DTO in a fixed order: first the maxed-out
 * marker, then prices and loyalty points (awaiting the price formatter), then up to five collected
 * chips. Each chip goes into its own slot with its amount, a multiplier flag and a loaded chip
 * item scene. ButtonClicked forwards to the base view's buy button event, which
 * HalloweenPiggyInboxController subscribes to.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using Solrivex.Common.Payments.PriceFormatting;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Inapps.UI;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Pulse.Scene;
using System.Linq;

namespace Solrivex.FeaturePlugins.Halloween.Piggy.Inbox
{
	public class HalloweenPiggyInboxView : HalloweenHlPiggyfeaturePiggyInboxViewBase, IHalloweenPiggyInboxView
	{
		private readonly IDefaultSceneLoaderConfiguration _sceneLoaderConfiguration;
		private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
		private readonly IPriceFormatter _priceFormatter;

		public HalloweenPiggyInboxView(Node root,
			IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
			IBundleItemParameterHelper bundleItemParameterHelper,
			IPriceFormatter priceFormatter)
			: base(root)
		{
			_sceneLoaderConfiguration = sceneLoaderConfiguration;
			_bundleItemParameterHelper = bundleItemParameterHelper;
			_priceFormatter = priceFormatter;
		}

		#region IInBoxItemView

		public event Action ButtonClicked
		{
			add => buyBtnClicked += value;
			remove => buyBtnClicked -= value;
		}

		public int Priority { get; set; }

		#endregion

		public async Task FillValues(Network.Api.Common.Dto.HeadlinePiggyBankInfoDTO piggyDto)
		{
			if (piggyDto.State == null)
				return;

			ShowMaxedOut(piggyDto);
			await ShowPaymentInfo(piggyDto).ConfigureAwait(false);
			ShowChips(piggyDto);
		}

		private void ShowMaxedOut(Network.Api.Common.Dto.HeadlinePiggyBankInfoDTO piggyDto)
		{
			// Reaching the cap counts as maxed out. For example, 500 of 500 or 510 of 500 sends
			// maxedOut_show, while 499 of 500 sends maxedOut_hide.
			var sendEvent = piggyDto.State.CurrentAmount >= piggyDto.State.MaxAmount ? "maxedOut_show" : "maxedOut_hide";
			MaxedOutStates.SendEvent(sendEvent);
		}

		private async Task ShowPaymentInfo(Network.Api.Common.Dto.HeadlinePiggyBankInfoDTO piggyDto)
		{
			LoyaltyPointsText.Text = NumberFormatter.Format(piggyDto.PaymentOptionWrapper.PaymentOption.ContributionPoints);
			// The option is prepared, and awaited, before its local price is written. The sale
			// branch uses the same order for the non-promotion price shown in OldPriceText.
			await _priceFormatter.Prepare(new List<Network.Api.Common.Dto.PaymentOptionBase> { piggyDto.PaymentOptionWrapper.PaymentOption });
			PriceText.SetupLocalPriceSafe(_priceFormatter, piggyDto.PaymentOptionWrapper.PaymentOption);

			if (piggyDto.HasSalePromotion())
			{
				LogoTextStates.SendEvent("text_sale");
				SaleBadgeStates.SendEvent("sale_show");
				await _priceFormatter.Prepare(new List<Network.Api.Common.Dto.PaymentOptionBase> { piggyDto.PaymentOptionNoPromoWrapper.PaymentOption });
				OldPriceText.SetupLocalPriceSafe(_priceFormatter, piggyDto.PaymentOptionNoPromoWrapper.PaymentOption);
			}
			else
			{
				LogoTextStates.SendEvent("text_regular");
				SaleBadgeStates.SendEvent("sale_hide");
			}
		}

		private void ShowChips(Network.Api.Common.Dto.HeadlinePiggyBankInfoDTO piggyDto)
		{
			var chips = piggyDto.State?.Collectibles?.GetSorted();
			// A null state, null collectibles or an empty list leaves every chip slot untouched.
			if ((chips?.Count ?? 0) == 0)
			{
				return;
			}

			// The event names the slot layout by count, for example gifts_3 for three chips.
			Gifts.SendEvent($"gifts_{chips.Count}");
			var index = 0;
			var multiplier = piggyDto.GetChipsMultiplier();

			// The flag appears only when the multiplier exceeds 1. A multiplier of 2 shows the
			// flag with text 2, while a multiplier of 1 hides it.
			MultiplierFlagStatesLogo.SendEvent(multiplier > 1 ? "flag_show" : "flag_hide");
			MultiplierFlagStatesLogomultiplierFlagText.Text = multiplier.ToString();

			foreach (var chip in chips)
			{
				// Each chip must carry a chipType currency parameter; First throws
				// InvalidOperationException when it is absent.
				var chipType = chip.CurrencyParams.First(x => x.Key == "chipType").Value;
				// A missing promo amount shows as 0, and the value is cast to int before display.
				var chipPromoAmount = (int) chip.PromoAmount.GetValueOrDefault();

				// Slots are filled in sorted order. A sixth chip would reach the default case and
				// throw ArgumentOutOfRangeException.
				var (amount, itemHolder, flagState) = SelectCollectableHolders(index);
				amount.Text = chipPromoAmount.ToString();
				flagState.SendEvent(multiplier > 1 ? "flag_show" : "flag_hide");

				var flagText = flagState.FindById<BitmapTextNode>("multiplierFlagText");
				if (flagText != null)
					flagText.Text = multiplier.ToString();

				// If the chip scene cannot be loaded, the slot keeps its amount and flag but gets
				// no chip item.
				var chipNode = _sceneLoaderConfiguration.LoadDefaultScene("universal_item", "halloween_hl_chips");
				if (chipNode != null)
				{
					chipNode.Initialize();
					_bundleItemParameterHelper.SetupParameters(
						"halloween_hl_chips",
						chipNode,
						new Dictionary<string, string> { { "chip_type", chipType } },
						true);
					itemHolder.AddChild(chipNode);
				}

				index++;
			}
		}

		(BitmapTextNode amount, Node itemHolder, Node flagState) SelectCollectableHolders(int giftIndex)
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
