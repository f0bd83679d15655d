/*
 * Holds the string keys the buzzer booster feature uses: its downloadable bundle name, its feature
 * and purchase type names, its flow action names, and its client property keys.
 */
namespace Solrivex.Features.BuzzerBooster
{
    public static class BuzzerBoosterConstants 
    {
        public const string BundleName = "BuzzerBooster";
        
        /// <summary>
        /// FeatureName and PurchaseType are static fields rather than const, so unlike BundleName
        /// they can be reassigned at runtime.
        /// </summary>
        public static string FeatureName = "BuzzerBooster";

        public static string PurchaseType = "buzzer_booster_config";

        public static class Actions
        {
            public const string InfoPopup = "buzzer_booster_info";
            public const string CollectCompensation = "buzzer_booster_collect_compensation";
        }

        /// <summary>
        /// These are keys for IClientProperties lookups. BuzzerBoosterService.Enabled reads Enabled
        /// with a default of false.
        /// </summary>
        public static class ClientProperties
        {
            public const string Enabled = "features.buzzerBooster.enabled";
            public const string IconPages = "features.buzzerBooster.iconPages";
            public const string AboutToEndToastSecondsToShow = "features.buzzerBooster.aboutToEndToastSecondsToShow";
            public const string AboutToEndToastShowDuration = "features.buzzerBooster.aboutToEndToastShowDuration";
            public const string InfoPopupWinMultiplier = "features.buzzerBooster.infoPopupWinMultiplier";
            public const string ShowRedTimerSecondsToEnd = "features.buzzerBooster.showRedTimerSecondsToEnd";
            public const string BoostMePopupTimerSeconds = "features.buzzerBooster.boostMePopupTimerSeconds";
        }
    }
}
