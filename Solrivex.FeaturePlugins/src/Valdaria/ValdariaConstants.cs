namespace Solrivex.FeaturePlugins.Valdaria
{
    /// <summary>
    /// Names, settings keys, action names and in-app types for the promotion, kept in one place so
    /// the plug-in and its services share the same strings.
    /// </summary>
    public class ValdariaConstants
    {
        public const string FeatureName = "Valdaria";
        /// <summary>
        /// Name the server uses for this promotion, separate from the client-side FeatureName.
        /// </summary>
        public const string ServerName = "GAM_BINGO";

        /// <summary>
        /// Purchase type and payment option type hold the same string; keep them equal unless the
        /// payment flow is meant to tell them apart.
        /// </summary>
        public const string PurchaseType = "valdaria_draws";

        public const string PaymentOptionType = "valdaria_draws";

        /// <summary>
        /// Parameter that carries the number of draws bought; ValdariaFeature exposes it through
        /// AmountParameterNames.
        /// </summary>
        public const string AmountParameterName = "draws";

        public const int RoundsCount = 4;

        public const string DownloadableBundleName = "Valdaria";

        public const string CollectibleSource = "valdaria";

        // All ClientSideProperties must be declared here
        public static class ClientProperties
        {
            public const string Enabled = "features.valdaria.enabled";

            /// <summary>
            /// Unlike the other keys, this one has no "features.valdaria." prefix.
            /// </summary>
            public const string PatchResourceUrl = "Valdaria.resourcePatchUrl";

            public const string IconPages = "features.valdaria.iconPages";

            public const string BeforeEndToastMinutes = "features.valdaria.beforeEndToastMinutes";

            public const string FlashingTimerMinutes = "features.valdaria.flashingTimerMinutes";

            public const string ShowTimerIndicatorSeconds = "features.valdaria.showTimerIndicatorSeconds";

            public const string HideTimerIndicatorSeconds = "features.valdaria.hideTimerIndicatorSeconds";

            public const string UnqualifiedBetToastInterval = "features.valdaria.unqualifiedBet.interval";

            public const string NotMaxBetToastInterval = "features.valdaria.notMaxBet.interval";

            public const string ShowOfferOnExitEachN = "features.valdaria.showOfferOnExitEachN";

            public const string ShowCollectiblesTooltip = "features.valdaria.showCollectiblesTooltip";

            public const string MaxRollTimeWithoutSpinner = "features.valdaria.maxRollTimeWithoutSpinner";

            public static class Tutorial
            {
                public const string Enabled = "features.valdaria.tutorial.enabled";
                public const string Shown = "features.valdaria.tutorial.shown";
                public const string TooltipDuration = "features.valdaria.tutorial.tooltipDuration";
            }
        }

        // All subtypes must be declared here
        public static class SubTypes
        {
            /// <summary>
            /// Settings keys below are read by name; a renamed string no longer matches its
            /// setting.
            /// </summary>
            public const string SkipRefresh = "skipRefresh";
        }

        // All action names must be declared here
        public static class Actions
        {
            public const string OpenValdariaAction = "open_valdaria_action";
            public const string EndPromotion = "valdaria_end_promotion";
            public const string BuyDrawsAction = "buy_draws_action";
            /// <summary>
            /// ValdariaFeature hands this name out as ForceInitActionName.
            /// </summary>
            public const string ForceInit = "valdaria.forceInit";
        }

        // All InApp message types shall be declared here
        public static class InAppConstants
        {
            public const string OpenValdaria = "open_valdaria";
        }
    }
}
