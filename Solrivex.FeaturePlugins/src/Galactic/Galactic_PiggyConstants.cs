/*
 * Holds the fixed strings the generic HeadlinePiggy code needs for the Galactic piggy: names,
 * prefixes, the enable property, purchase types and a context-data key.
 */
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.FeaturePlugins.HeadlinePiggy;

namespace Solrivex.FeaturePlugins.Galactic
{
    public class Galactic_PiggyConstants : IHeadlinePiggyConstants<IGalacticManager>
    {
        // Feature
        public string ClientPropertyFeatureName => "galactic";
        public string FeatureLogPrefix => "galactic";
        public string AnalyticsPrefix => "Galactic";
        public string DownloadType => "CUSTOM_SCENES_GALACTIC";

        // Piggy
        public string PiggyEnabled => "features.galactic_piggy.enabled";
        /// <summary>
        /// Matches the AfterPurchaseHandlerConfig extra type and the loader key in
        /// GalacticPiggyFeature.
        /// </summary>
        public string PurchasePiggyType => "galactic_adventure_piggy_bank_break";
        /// <summary>
        /// The same currency string that GalacticFeature uses for purchases.
        /// </summary>
        public string PurchaseType => "galactic_adventure_chips";
        public string ClientEventType => "galactic";


        // Context data keys
        public string TutorialShown => "galactic_piggy.tutorial_shown";
    }
}
