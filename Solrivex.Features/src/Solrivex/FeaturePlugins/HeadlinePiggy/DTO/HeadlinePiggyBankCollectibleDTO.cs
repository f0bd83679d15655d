/*
 * Carries one collectible of a piggy bank: an optional amount, its currency type, and currency
 * parameters as string-valued map entries.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.DTO
{
    public class HeadlinePiggyBankCollectibleDTO
    {
        public double? Amount;
        public List<MapEntryStringValueDTO> CurrencyParams;
        public string CurrencyType;
    }
}
