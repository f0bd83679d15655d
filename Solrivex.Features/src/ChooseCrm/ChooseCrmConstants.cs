/*
 * Identifiers for the choose CRM feature: its name, one action and the enable property key.
 */
namespace Solrivex.Features.ChooseCrm
{
    public static class ChooseCrmConstants
    {
        public const string FeatureName = "ChooseCrm";

        public static class Actions
        {
            public const string Choose = "chooseCrm.choose";
        }

        public static class ClientProperties
        {
            public const string Enabled = "features.chooseCrm.enabled";
        }
    }
}
