/*
 * Chili chase identifiers: three challenge types, the feature and collectible names, action names,
 * client property keys and a without_inapp subtype tag. ChiliChallengeType maps Mild, Medium and
 * Hot to the one-letter Descriptions S, M and L. The enable key uses a features.chiliChase. prefix
 * while the toast keys use a bare chiliChase. prefix, so copy the key text exactly.
 */
using Solrivex.Network.Api.ChallengeCampaign.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ChiliChase
{
    public enum ChiliChallengeType
    {
        [Description("S")]
        Mild,
        [Description("M")]
        Medium,
        [Description("L")]
        Hot,
    }

    public static class ChiliChaseConstants
    {
        public const string FeatureName = "ChiliChase";
        public const string CollectibleSource = "chili_chase";

        public static class Actions
        {
            public const string StartChiliChase = "start_chili_chase";
            public const string ChiliChaseInfo = "chili_chase_info";
            public const string RewardChiliChase = "reward_chili_chase";

        }

        public static class ClientProperties
        {
            public const string Enabled = "features.chiliChase.enabled";
            public const string BeforeEndToastMinutes = "chiliChase.beforeEndToastMinutes";
            public const string BeforeEndToastDuration = "chiliChase.beforeEndToastDuration";
            public const string BetToastSpinInterval = "chiliChase.betToastSpinInterval";
            public const string UnqualifiedBetToastSpinInterval = "chiliChase.unqualifiedBetToastSpinInterval";
            public const string BetToastsEnabled = "chiliChase.betToastsEnabled";
        }

        public static class SubTypes
        {
            public const string WithoutInapp = "without_inapp";
        }
    }
}
