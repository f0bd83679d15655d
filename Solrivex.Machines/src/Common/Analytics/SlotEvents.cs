/*
 * Holds the analytics event names that slot code reports, as compile-time string constants. They
 * are grouped into spin, autospin, volatility, input, popup, bonus and scatter, skip and show,
 * frame-rate and fast-spin events. Analytics receives the value, not the member name, and several
 * values differ from their names, so match on the string rather than the identifier.
 */
namespace Solrivex.Machines.Slots.Common.Analytics
{
//  NOTE: events and properties are not localized - use only ascii symbols
    internal static class SlotEvents
    {
//      Spin specified events
        public const string SpinDuration = "SpinDuration";
        /// <summary>
        /// In this block each value equals its member name.
        /// </summary>
        public const string SpinResponseDuration = "SpinResponseDuration";
        public const string SpinCount = "SpinCount";
        public const string SpinInterval = "SpinInterval";
        public const string MaxBetButton = "MaxBetButton";
        public const string XtremeMaxBetButton = "XtremeMaxBetButton";

        public const string WinLinesDuration = "WinLinesDuration";
        public const string IdleDuration = "IdleDuration";

        public const string FirstReelStopDuration = "FirstReelStopDuration";
        public const string FirstReelStopStats = "FirstReelStopStats";
        public const string AfterServerFirstReelStopStats = "AfterServerFirstReelStopStats";

        public const string AutoSpinCount = "AutoSpinCount";
        public const string AutoSpinActivated = "AutoSpinActivated";
        public const string LostConnection = "LostConnection";

        /// <summary>
        /// From here on, values reorder the words: SpinButton sends ButtonSpin, SpinSwipe sends
        /// SwipeSpin and SpinAuto sends AutoSpin.
        /// </summary>
        public const string SpinButton = "ButtonSpin";
        public const string SpinSwipe = "SwipeSpin";
        public const string SpinAuto = "AutoSpin";
        /// <summary>
        /// The value is singular, FreeSpin, although the member name is plural.
        /// </summary>
        public const string SpinFreeSpins = "FreeSpin";

        public const string LowVolatilitySpins = "LowVolatilitySpins";
        public const string MediumVolatilitySpins = "MediumVolatilitySpins";
        public const string HighVolatilitySpins = "HighVolatilitySpins";

        public const string ForceStop = "ForceStop";
        /// <summary>
        /// The member name is singular but the value sent is plural, StopAutoSpins.
        /// </summary>
        public const string StopAutoSpin = "StopAutoSpins";
        public const string SessionDuration = "SessionDuration";

        /// <summary>
        /// Sends SettingsOpen, without the Slot prefix in the member name.
        /// </summary>
        public const string SlotSettingsOpen = "SettingsOpen";

        public const string HoldSlotSettings = "HoldSlotSettings";
        public const string HoldSlotSettingsTicks = "HoldSlotSettingsTicks";

        public const string PaytablePopupOpen = "PaytablePopupOpen";
        public const string PaytableOnSlotShow = "PaytableOnSlotShow";

        public const string WinLinesThroughIcon = "WinLinesThroughIcon";

        public const string BonusCount = "BonusCount";
        public const string BonusRecoveryCount = "BonusRecoveryCount";

        public const string ScatterCount = "ScatterCount";
        public const string ScatterRecoveryCount = "ScatterRecoveryCount";

        public const string GambleCount = "GambleCount";

        public const string WinCombination = "WinCombination";

        public const string ProgressiveBonusPlayed = "ProgressiveBonusPlayed";

        /// <summary>
        /// Skip values put the subject first and Skip last, so SkipEpicWinAnimation sends
        /// EpicWinPopupSkip.
        /// </summary>
        public const string SkipProgressiveBonusAnimation = "ProgressiveBonusAnimationSkip";
        public const string SkipEpicWinAnimation = "EpicWinPopupSkip";

        public const string SkipInstantCoinsPopup = "InstantCoinsPopupSkip";
        /// <summary>
        /// This is a format string: string.Format with PickYourPath gives SkipFeature_PickYourPath.
        /// Sending it without formatting would send the literal {0}.
        /// </summary>
        public const string SkipFeatureAnimation = "SkipFeature_{0}"; // feature name like 'XMTAnimation', 'RespinAnimation', 'PickYourPath'...

        /// <summary>
        /// Shares the EpicWinPopup prefix with the skip event above, so the show and skip events
        /// can be paired by name.
        /// </summary>
        public const string ShowEpicWinPopup = "EpicWinPopupShow";

        public const string RegularSpinFps = "RegularSpinFps";
        public const string FreeSpinFps = "FreeSpinFps";
        /// <summary>
        /// Win animation rates are sent under WinLines names, RegularWinLinesFps and
        /// FreeSpinWinLinesFps, not under WinAnimation.
        /// </summary>
        public const string RegularWinAnimationFps = "RegularWinLinesFps";
        public const string FreeSpinWinAnimationFps = "FreeSpinWinLinesFps";
        /// <summary>
        /// Sends BonusGameFps rather than the plain member name.
        /// </summary>
        public const string BonusFps = "BonusGameFps";
        public const string ScatterGambleFps = "ScatterGambleFps";

        public const string FastSpinsEnableClick = "FastSpinsEnableClick";
        public const string FastSpinsDisableClick = "FastSpinsDisableClick";
        public const string FastSpinsCount = "FastSpinsCount";
    }
}
