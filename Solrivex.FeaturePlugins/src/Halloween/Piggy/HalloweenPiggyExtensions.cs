/*
 * Extension methods inspect a piggy bank DTO's promotion list for a "collectMore" multiplier and
 * for any "priceDiscount" promotion.
 */
using System.Linq;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.Halloween.Piggy
{
	public static class HalloweenPiggyExtensions
	{
		public static int GetChipsMultiplier(this HeadlinePiggyBankInfoDTO dto)
		{
			var promotion = dto.Promotions?.FirstOrDefault(x => x.PromotionType == "collectMore");
			// Yields -1 when Promotions is null or has no "collectMore" entry; only the first
			// match counts.
			return (int)(promotion?.Multiplier ?? -1);
		}

		public static bool HasSalePromotion(this HeadlinePiggyBankInfoDTO dto)
		{
			// A null Promotions list counts as having no sale.
			return dto.Promotions?.Any(x => x.PromotionType == "priceDiscount") ?? false;
		}
	}
}
