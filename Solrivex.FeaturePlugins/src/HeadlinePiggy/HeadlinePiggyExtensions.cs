/*
 * Extension helpers that read promotion values from piggy bank info and sort its collectibles.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.HeadlinePiggy
{
    public static class HeadlinePiggyExtensions
    {
        public static int GetChipsMultiplier(this HeadlinePiggyBankInfoDTO dto)
        {
            // Takes the first collect more promotion's multiplier, cast to int, or -1 when
            // promotions are null or none match.
            return (int)(dto.Promotions?.FirstOrDefault(x => x.PromotionType == "collectMore")?.Multiplier ?? -1);
        }
        
        public static bool HasSalePromotion(this HeadlinePiggyBankInfoDTO dto)
        {
            return dto.Promotions?.Any(x => x.PromotionType == "priceDiscount") ?? false;
        }

        public static List<HeadlinePiggyBankCollectibleDTO> GetSorted(this List<HeadlinePiggyBankCollectibleDTO> collectibles)
        {
            // A null or single-item list is returned as is; any other list becomes a new list
            // sorted by chipType, and a missing chipType sorts as empty.
            if (collectibles == null || collectibles.Count == 1) return collectibles;
            
            var res = collectibles?.OrderBy(x => x.CurrencyParams?.FirstOrDefault(p => p.Key == "chipType")?.Value ?? ""); 
            return res?.ToList();
        }
    }
}
