using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.LevelMap.Services
{
    public static class LevelMapCurrencyHelper
    {
        /// <summary>
        /// The currency a level gift opens. Gifts that open the running headline or CRM campaign
        /// carry a placeholder currency and name the real one in their feature.
        /// </summary>
        public static string GetCurrency(string currency, string feature)
        {
            var isPlaceholder = currency == BonusCurrency.ActiveHlCurrency || currency == BonusCurrency.ActiveCrmCurrency;
            return isPlaceholder && !string.IsNullOrEmpty(feature) ? feature : currency;
        }
    }
}
