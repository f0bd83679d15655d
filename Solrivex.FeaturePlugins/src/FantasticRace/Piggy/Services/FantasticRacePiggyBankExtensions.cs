/*
 * Reads piggy-bank DTOs: it orders collectibles by their "chipType" currency text and pulls the
 * "collectMore" multiplier and the "priceDiscount" sale flag from the promotions, with fallbacks
 * when entries are absent.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Fanrace.Dto;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.Services
{
	public static class FantasticRacePiggyBankExtensions
	{
		public static List<HeadlinePiggyBankCollectibleDTO> GetSorted(this List<HeadlinePiggyBankCollectibleDTO> collectibles)
		{
			if (collectibles == null)
			{
				return null;
			}
			// A collectible without a "chipType" entry gets an empty key and sorts first; OrderBy
			// is stable, so equal keys keep input order.
			IOrderedEnumerable<HeadlinePiggyBankCollectibleDTO> orderedEnumerable = collectibles.OrderBy((HeadlinePiggyBankCollectibleDTO x) => x.CurrencyParams.FirstOrDefault((MapEntryStringValueDTO p) => p.Key == "chipType")?.Value ?? "");
			if (orderedEnumerable == null)
			{
				return null;
			}
			return orderedEnumerable.ToList();
		}

		public static int GetChipsMultiplier(this HeadlinePiggyBankInfoDTO dto)
		{
			// Yields -1 when Promotions is null or has no "collectMore" entry; the int cast
			// truncates, so a multiplier of 2.5 gives 2.
			return (int)(dto.Promotions?.FirstOrDefault((HeadlinePiggyBankPromotionDTO x) => x.PromotionType == "collectMore")?.Multiplier ?? (-1.0));
		}

		public static bool HasSalePromotion(this HeadlinePiggyBankInfoDTO dto)
		{
			return dto.Promotions?.Any((HeadlinePiggyBankPromotionDTO x) => x.PromotionType == "priceDiscount") ?? false;
		}
	}
}
