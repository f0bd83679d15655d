/*
 * Fixed string values for the Pirates variant of the generic headline piggy: feature, log and
 * analytics names, download type, enablement key, purchase types, client event type and tutorial
 * flag key.
 */
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.FeaturePlugins.Pirates.Services;

namespace Solrivex.Pirates.Pirates
{
    public class Pirates_PiggyConstants : IHeadlinePiggyConstants<IPiratesManager>
    {
        public string ClientPropertyFeatureName => "pirates";

        public string FeatureLogPrefix => "pirates";

        public string AnalyticsPrefix => "Pirates";

        public string DownloadType => "CUSTOM_SCENES_PIRATES";

        public string PiggyEnabled => "features.pirates_piggy.enabled";

        /// <summary>
        /// PiratesPiggyFeature repeats this value as a literal in its AfterPurchaseHandlerConfig.
        /// </summary>
        public string PurchasePiggyType => "pirates_piggy_bank_break";

        public string PurchaseType => "pirates_hl_currency";

        public string ClientEventType => "pirates";

        public string TutorialShown => "pirates_piggy.tutorial_shown";
    }
}
