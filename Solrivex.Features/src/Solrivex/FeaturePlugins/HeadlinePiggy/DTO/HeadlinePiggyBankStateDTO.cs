/*
 * Holds a headline piggy bank's state: nullable amounts and price, a headline string, and a list
 * of collectibles that may itself be null.
 */
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.DTO
{
    public class HeadlinePiggyBankStateDTO
    {
        public List<HeadlinePiggyBankCollectibleDTO> Collectibles;
        public double? CurrentAmount;
        public string Headline;
        public double? InitialAmount;
        public double? MaxAmount;
        public double? Price;
    }
}
