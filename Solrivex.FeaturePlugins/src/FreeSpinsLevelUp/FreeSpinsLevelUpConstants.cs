/*
 * Holds the string keys that the free-spins level-up feature shares across its code. These are the
 * feature and compensation names, three flow action identifiers, the client property keys for
 * enabling, icon pages, the auto-close delay and the showing approach, and the two
 * showing-approach values, tooltip and popup. All are compile-time constants, so each use site
 * embeds the literal.
 */
namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp
{
    public class FreeSpinsLevelUpConstants
    {
        public const string FeatureName = "FreeSpinsLevelUp";
        public const string CompensationFeatureName = "free_spins_for_level_up_reward";

        public static class Actions
        {
            public const string StartPopup = "free_spins_level_up.start_popup";
            public const string EndPopup = "free_spins_level_up.end_popup";
            public const string StartLastPlayedMachineAction = "free_spins_level_up.start_last_played_machine_action";
        }

        public static class ClientProperties
        {
            public const string Enabled = "features.free_spins_level_up.enabled";
            public const string IconPages = "freeSpinsLevelUp.iconPages";

            public const string DurationAppearingPopupBeforeAutoCloseInMs = "features.free_spins_level_up.durationAppearingPopupBeforeAutoClose.ms";

            public const string ShowingApproach = "features.free_spins_level_up.showing_approach";
        }

        public static class ShowingApproach
        {
            public const string Tooltip = "tooltip";
            public const string Popup = "popup";
        }
    }
}
