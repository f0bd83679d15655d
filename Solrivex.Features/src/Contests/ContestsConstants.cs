/*
 * Holds the string keys the contests feature uses: flow action names, reward type names, keys for
 * locally stored values and keys for client settings. Every member is a compile-time constant, and
 * nothing here holds logic or state. Changing a value changes the key at every place that reads
 * it.
 */
namespace Solrivex.Features.Contests
{
    /// <summary>
    /// The class has only constants and nested static classes, so there is no instance state to
    /// create or share.
    /// </summary>
    public class ContestsConstants
    {
        public static class Actions
        {
            public const string RewardContests = "reward_contests";
            public const string ResetContests = "ResetContests";
            public const string RewardContest = "RewardContest";

            public const string HrrLeaderBoardReward = "HrrLeaderBoardReward";
        }

        public static class Types
        {
            public const string UsdToCoins = "usdToCoins";
            public const string PtsToCoins = "ptsToCoins";
        }

        public static class StoredProperties
        {
            public const string ToastLogicVersion = "contests.toastLogicVersion";
            public const string TimeStampForFirstContestDisplay = "contests.timeStampForFirstContestDisplay";
        }

        public static class ClientProperties
        {
            public const string MinLevel = "contests.minLevel";
            public const string HideRules = "contests.hideRules";
            public const string UseCoinsShortening = "contests.useCoinsShortening";
            public const string NearFriendsTimeout = "contests.nearFriendsTimeout";
            public const string MaxRewardRequestDelay = "contests.maxRewardRequestDelay";
            public const string TimeFromFirstContestDisplayToBoosterToasts = "contests.timeFromFirstContestDisplayToBoosterToasts";
            /// <summary>
            /// This key starts with "features." and ends in ".ms", unlike its siblings, so callers
            /// must use it exactly as written and not build it from the "contests." prefix.
            /// </summary>
            public const string DurationAppearingPopupBeforeAutoCloseInMs = "features.contests.durationAppearingPopupBeforeAutoClose.ms";

            /// <summary>
            /// These keys name the polling intervals used for the opponents request and the running
            /// contests request.
            /// </summary>
            public static class RefreshRates
            {
                public const string Opponents = "contests.getOpponentsInterval";
                public const string RunningContests = "contests.getContestsInterval";
            }

            /// <summary>
            /// These keys name the percentage thresholds used for the contest timer colours.
            /// </summary>
            public static class TimerColors
            {
                public const string RedPercent = "contests.timerColors.redPercent";
                public const string YellowPercent = "contests.timerColors.yellowPercent";
            }
        }

        public const string BoosterPurchaseSource = "contest_booster";
    }
}
