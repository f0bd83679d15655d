/*
 * Groups attribution string keys into nested static classes: provider names, the client property
 * key for enabling the feature, and the stored key for settings. Being const, these values are
 * copied into calling code at compile time.
 */
namespace Solrivex.Common.Attribution
{
    public static class AttributionConstants
    {
        public static class Providers
        {
            public const string Solrivex = "solrivex";
            public const string Appsflyer = "appsflyer";
            public const string Branch = "branch";
            public const string Applink = "applink";
        }

        public static class ClientProperties
        {
            public const string Enabled = "features.attribution.enabled";
        }

        public static class StoredProperties
        {
            public const string AttributionSettings = "attribution.settings";
        }
    }
}
