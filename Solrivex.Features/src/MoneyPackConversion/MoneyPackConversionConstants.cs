/*
 * String constants for money pack conversion: one action name and the parameter keys for the money
 * and coin amounts.
 */
namespace Solrivex.Features.MoneyPackConversion
{
    public class MoneyPackConversionConstants
    {
        public static class Actions
        {
            public const string ConversionPopup = "conversion_popup";
        }

        public static class Params
        {
            public const string Money = "money";
            public const string Coins = "coins";
        }
    }
}
