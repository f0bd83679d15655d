/*
 * String constants for the side-bet feature: names, a purchase type, client property keys, an
 * in-app action name and a stored property key, grouped in nested static classes.
 */
namespace Solrivex.FeaturePlugins.SideBet
{
    public static class SideBetConstants
    {
        public const string FeatureName = "SideBet";
        public const string ClientPropertyFeatureName = "side_bet";
        public const string DownloadableBundleName = "SideBet";
        public const string PurchaseType = "side_bets_currency";

        public static class ClientProperties
        {
            /// <summary>
            /// Enabled sits under features.sideBet while the other keys start with sideBet, so no
            /// shared prefix can be assumed.
            /// </summary>
            public const string Enabled = "features.sideBet.enabled";
            public const string DefaultTaskType = "sideBet.defaultTaskType";
            public const string PopupTaskTextByType = "sideBet.popupTaskTextByType";
            public const string PanelTaskTextByType = "sideBet.panelTaskTextByType";
        }

        public static class InAppActions
        {
            public const string OpenSideBet = "open_side_bet";
        }

        public static class StoredProperties
        {
            public const string LastPurchasedTaskRank = "sideBet.lastPurchasedTaskRank";
        }
    }
}
