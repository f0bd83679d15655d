/*
 * Supplies the Cash In Vegas strings that the generic headline piggy code reads through
 * IHeadlinePiggyConstants<ICashInVegasManager>. Most values forward to CashInVegasConstants, so
 * the piggy purchase type here resolves to "cash_in_vegas_chips_piggy_bank_break".
 */
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.FeaturePlugins.HeadlinePiggy;

namespace Solrivex.FeaturePlugins.CashInVegas
{
    public class CIV_PiggyConstants : IHeadlinePiggyConstants<ICashInVegasManager>
    {
        public string ClientPropertyFeatureName => CashInVegasConstants.ClientPropertyFeatureName;

        public string FeatureLogPrefix => "civ";

        public string AnalyticsPrefix => "CIV";

        public string DownloadType => "CUSTOM_SCENES_CASH_IN_VEGAS";

        /// <summary>
        /// Points at the piggy-specific stored key "cash_in_vegas_piggy.tutorialShown", not at
        /// TutorialShownProperty.
        /// </summary>
        public string TutorialShown => CashInVegasConstants.StoredProperties.TutorialShown;

        public string PiggyEnabled => CashInVegasConstants.ClientProperties.PiggyEnabled;
        public string PurchasePiggyType => CashInVegasConstants.PurchasePiggyType;
        public string PurchaseType => CashInVegasConstants.PurchaseType;

        /// <summary>
        /// Reuses the feature name "cash_in_vegas" as the client event type.
        /// </summary>
        public string ClientEventType => CashInVegasConstants.ClientPropertyFeatureName;
    }
}
