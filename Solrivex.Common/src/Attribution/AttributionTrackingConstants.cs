/*
 * Builds client-property keys for attribution frequency: provider "foo" gives
 * "attribution.tracking.frequency.foo".
 */
namespace Solrivex.Common.Attribution
{
    public static class AttributionTrackingConstants
    {
        public static class ClientProperties
        {
            public static string Frequency(string providerName) => "attribution.tracking.frequency." + providerName;
        }
    }
}
