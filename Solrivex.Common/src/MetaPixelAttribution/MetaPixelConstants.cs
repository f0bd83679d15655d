/*
 * Strings for Meta Pixel tracking, in nested static classes: parameter names, event names, and the
 * client property key features.metaPixel.enabled. Purchase starts with a capital letter, unlike
 * the lowercase parameter names.
 */
namespace Solrivex.Common.MetaPixelAttribution
{
    public static class MetaPixelConstants
    {
        public static class Parameters
        {
            public const string Level = "level";
            public const string Day = "day";
            public const string Price = "price";
        }

        public static class EventNames
        {
            public const string Purchase = "Purchase";
            public const string PaymentPageType = "payment_page";
        }
        
        public static class ClientProperties
        {
            public const string Enabled = "features.metaPixel.enabled";
        }
    }
}
