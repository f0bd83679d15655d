/*
 * Holds the string keys and action names the high roller room uses for client properties, stored
 * flags and actions, plus an extension that reads the game-choice limit from client properties.
 * Lookups go by the string values, so changing a value breaks lookups while renaming a constant
 * does not.
 */
using Solrivex.Common.Services;

namespace Solrivex.Features.HighRollerRoom
{
    public static class HighRollerRoomConstants
    {
        /// <summary>
        /// Inside this class ClientProperties resolves to the nested class below, so the key passed
        /// is highRollerRoom.maxGamesToChoose, with 4 given as the default.
        /// </summary>
        public static int GetMaxGamesToChoose(this IClientProperties clientProperties)
        {
            return clientProperties.Get(ClientProperties.MaxGamesToChoose, 4);
        }

        public static class Actions
        {
            /// <summary>
            /// Same string as InAppActions.OpenHighRollerChoose, so both constants name one action.
            /// </summary>
            public const string HighRollerChoose = "open_high_roller_choose";
            public const string OpenHighRollerRoomAction = "open_high_roller_room_action";
            public const string ShowHighRollerAvailablePopupAction = "show_high_roller_available_popup_action";
            public const string ShowHighRollerAvailableTooltipAction = "show_high_roller_available_tooltip_action";
            public const string ShowHighRollerUnlockToastAction = "show_high_roller_unlock_toast_action";
            public const string WelcomeTooltip = "show_high_roller_welcome_tooltip";
        }

        public static class ClientProperties
        {
            public const string Enabled = "features.highRollerRoom.enabled";
            public const string UnlockedTooltipFrequency = "features.highRollerRoom.unlockedTooltipFrequency";
            public const string DisplayedRibbonName = "features.highRollerRoom.displayedRibbonName";
            /// <summary>
            /// These two keys lack the features. prefix the other keys carry, so lookups must use
            /// them exactly as written.
            /// </summary>
            public const string ChooseGamesEnabled = "highRollerRoom.chooseGamesEnabled";
            public const string MaxGamesToChoose = "highRollerRoom.maxGamesToChoose";
            public const string MaxTooltipCount = "features.highRollerRoom.maxTooltipCount";
            public const string HighRollerRoomUnlockTooltipDuration = "features.highRollerRoom.HighRollerRoomUnlockTooltipDuration.ms";
            public const string UnlockToastHasToBeShown = "features.highRollerRoom.unlockToastHasToBeShown";
        }

        public static class InAppActions
        {
            public const string OpenHighRollerChoose = "open_high_roller_choose";
        }

        public static class StoredProperties
        {
            public const string IsHrrOpened = "highRollerRoom.isHrrOpened";
            public const string IsWelcomeTooltipShown = "highRollerRoom.isWelcomeTooltipShown";
            public const string IsUnlockToastShown = "highRollerRoom.isUnlockToastShown";
        }
    }
}
