/*
 * Reads XmasMagic piggy-bank DTOs through two static classes: one orders collectibles by their
 * "chipType" currency text, the other pulls the "collectMore" multiplier and the "priceDiscount"
 * sale flag from promotions, with fallbacks when lists or entries are missing.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.XmasMagic.Dto;
using HeadlinePiggyBankCollectibleDTO = Solrivex.Network.Api.Common.Dto.HeadlinePiggyBankCollectibleDTO;
using HeadlinePiggyBankInfoDTO = Solrivex.Network.Api.Common.Dto.HeadlinePiggyBankInfoDTO;
using HeadlinePiggyBankPromotionDTO = Solrivex.Network.Api.Common.Dto.HeadlinePiggyBankPromotionDTO;

namespace Solrivex.FeaturePlugins.XmasMagic.Piggy
{
	public static class XmasMagicPiggyExt
	{
		public static List<HeadlinePiggyBankCollectibleDTO> GetSorted(this List<HeadlinePiggyBankCollectibleDTO> collectibles)
		{
			if (collectibles == null)
			{
				return null;
			}
			// A missing "chipType" entry sorts as empty text, ahead of any named type; equal keys
			// keep input order because OrderBy is stable.
			IOrderedEnumerable<HeadlinePiggyBankCollectibleDTO> orderedEnumerable = collectibles.OrderBy((HeadlinePiggyBankCollectibleDTO x) => x.CurrencyParams.FirstOrDefault((MapEntryStringValueDTO p) => p.Key == "chipType")?.Value ?? "");
			if (orderedEnumerable == null)
			{
				return null;
			}
			return orderedEnumerable.ToList();
		}
	}
	public static class XmasMagicPiggyExtensions
	{
		public static int GetChipsMultiplier(this HeadlinePiggyBankInfoDTO dto)
		{
			// Yields -1 when Promotions is null or has no "collectMore" entry; the int cast
			// truncates, so 1.5 becomes 1.
			return (int)(dto.Promotions?.FirstOrDefault((HeadlinePiggyBankPromotionDTO x) => x.PromotionType == "collectMore")?.Multiplier ?? (-1.0));
		}

		public static bool HasSalePromotion(this HeadlinePiggyBankInfoDTO dto)
		{
			// Yields false when Promotions is null.
			return dto.Promotions?.Any((HeadlinePiggyBankPromotionDTO x) => x.PromotionType == "priceDiscount") ?? false;
		}
	}
}
