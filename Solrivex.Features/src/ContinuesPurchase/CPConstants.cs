/*
 * Holds string keys for the continues purchase feature: its currency type, amount parameter name,
 * action and flow names, and a card id parameter.
 */
namespace Solrivex.Features.ContinuesPurchase
{
    public static class CPConstants
    {
        public const string CurrencyType = "continues_purchase";
        public const string AmountParameterName = "stampsCount";

        public static class Actions
        {
            public const string ContinuesPurchase = "continuous_purchase";
            public const string ContinuesPurchaseClick = "continuous_purchase_click";
        }

        public static class Flows
        {
            /// <summary>
            /// Holds the same string as Actions.ContinuesPurchaseClick.
            /// </summary>
            public const string ContinuesPurchaseClick = "continuous_purchase_click";
        }

        public static class Params
        {
            public const string CardId = "cardId";
        }
    }
}
