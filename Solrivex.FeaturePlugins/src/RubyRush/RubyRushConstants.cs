/*
 * Groups the RubyRush feature's string identifiers by use: flow action ids, in-app action ids,
 * stored and client property keys, and the names used for the server, payments, qualifying bets,
 * rewards and the downloadable bundle. RubyRushFeature and the UI read these values, so renaming a
 * value changes what the feature looks up or registers.
 */
namespace Solrivex.FeaturePlugins.RubyRush
{
    public class RubyRushConstants
    {
        /// <summary>
        /// Flow action ids. HeadlineMap is started by the lobby icon's banner button and is the
        /// open action of the feature banner.
        /// </summary>
        public static class Actions
        {
            public const string HeadlineMap = "rubyRush.popup";
            public const string EndPromotion = "rubyRush_end_promotion";
            public const string Info = "rubyRush.info";
            public const string ForceInit = "rubyRush.forceInit";
        }

        public static class InAppActions
        {
            /// <summary>
            /// Banner type that RubyRushFeature pairs with the HeadlineMap flow action.
            /// </summary>
            public const string OpenInapp = "open_ruby_rush";
        }

        public static class StoredProperties
        {
            public const string LastTrailProgress = "rubyRush.lastTrailProgress";
            public const string UnlockGoldPassPopupShownInCycle = "rubyRush.unlockGoldPassPopupShownInCycle";
        }

        /// <summary>
        /// Keys read from client properties. Enabled is read with a default of false, so a missing
        /// key turns the feature off, and PatchResourceUrl is the feature's resource-patch
        /// property.
        /// </summary>
        public static class ClientProperties
        {
            public const string Enabled = "features.rubyRush.enabled";
            public const string PatchResourceUrl = "RubyRush.resourcePatchUrl";
            public const string TutorialEnabled = "features.rubyRush.tutorial.enabled";
            public const string ShowTimer = "rubyRush.showTimer";
            public const string TutorialStepDuration = "features.rubyRush.tutorial.stepDuration";
            public const string TutorialPopupDuration = "features.rubyRush.tutorial.popupDuration";
            public const string BeforeEndTooltipMinutes = "rubyRush.beforeEndTooltip.minutes";
            public const string BeforeTasksResetTooltipMinutes = "rubyRush.beforeTasksResetTooltip.minutes";
            public const string MissionsResetLastTime = "rubyRush.missionsResetLastTime";
            public const string EverySpinsToShowSwitchSlotTooltip = "rubyRush.everySpinsToShowSwitchSlotTooltip";
            public const string UnqualifiedBetToastInterval = "rubyRush.toasts.unqualifiedBet.interval";
            public const string NotMaxBetToastInterval = "rubyRush.toasts.notMaxBet.interval";
            public const string EndingToastSecondsBeforeEnd = "rubyRush.toasts.endingToast.secondsBeforeEnd";
            public const string FlashingTimerMinutes = "features.rubyRush.flashingTimerMinutes";
            public const string IconPages = "rubyRush.iconPages";
            public const string CustomScene = "rubyRush.customScene";
        }

        /// <summary>
        /// Used as the feature's Name, which also names its refresh target.
        /// </summary>
        public const string FeatureName = "RubyRush";

        /// <summary>
        /// PurchaseType, PaymentOptionType and PaymentOptionSourceRuby hold the same text but are
        /// separate constants, so changing one does not change the others. RubyRushFeature also
        /// registers a scene loader with this text written out literally.
        /// </summary>
        public const string PurchaseType = "ruby_rush_rubies";

        public const string ServerName = "RUBY_RUSH";

        public const string PaymentOptionType = "ruby_rush_rubies";

        public const string NameForQualifyingBet = "RubyRush";

        public const string NameForQualifyingBetIndicator = "RubyRushIndicator";

        public const string CollectibleSource = "ruby_rush";

        public const string PaymentOptionSourcePass = "ruby_rush_golden_pass";
        public const string PaymentOptionSourceRuby = "ruby_rush_rubies";

        /// <summary>
        /// Returned as the compensation item that is excluded from default handling.
        /// </summary>
        public const string BonusTypeName = "ruby_rush_reward";

        /// <summary>
        /// Serves both as the resource bundle name and as the bundle checked for readiness before
        /// the panel is enabled.
        /// </summary>
        public const string DownloadableBundleName = "RubyRush";
    }
}
