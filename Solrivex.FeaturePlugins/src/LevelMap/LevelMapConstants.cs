/*
 * Constant strings for a level map feature, grouped by use into flow names, action names,
 * parameter keys, client property keys and stored property keys, plus the feature name. Because
 * they are const, each value is copied into referencing assemblies at compile time, so changing
 * one requires rebuilding those assemblies.
 */
namespace Solrivex.FeaturePlugins.LevelMap
{
    public static class LevelMapConstants
    {
        public static class Flows
        {
            public const string Reward = "levelMap.reward";
            /// <summary>
            /// This equals Actions.ChallengeElapsed, so a string comparison cannot tell the flow
            /// name from the action name.
            /// </summary>
            public const string ChallengeElapsed = "levelMap.challengeElapsed";
        }

        public static class Actions
        {
            public const string Map = "levelMap.map";
            public const string FeatureRefresh = "levelMap.featureRefresh";
            public const string RewardChallenge = "levelMap.rewardChallenge";
            public const string StartChallenge = "levelMap.startChallenge";
            public const string ChallengeElapsed = "levelMap.challengeElapsed";
        }

        public static class Parameters
        {
            /// <summary>
            /// Each key is built at compile time from Actions.Map. For example, ForReward is
            /// "levelMap.map.forReward" and LevelUpResult is "levelMap.map.rewardResult", so
            /// renaming Actions.Map renames all eight keys.
            /// </summary>
            public const string ForReward = Actions.Map + ".forReward";
            public const string ForStartedChallenge = Actions.Map + ".forStartedChallenge";
            public const string ForElapsedChallenge = Actions.Map + ".forElapsedChallenge";
            public const string LevelUpGift = Actions.Map + ".gift";
            public const string LevelUpGiftsToRefresh = Actions.Map + ".giftsToRefresh";
            public const string LevelUpResult = Actions.Map + ".rewardResult";
            public const string NotificationTask = Actions.Map + ".notificationTask";
            public const string AllowTutorial = Actions.Map + ".allowTutorial";
        }

        public static class ClientProperties
        {
            /// <summary>
            /// Client property keys here begin with "features.levelMap.", unlike the Test key and
            /// the stored keys, which begin with "levelMap.".
            /// </summary>
            public const string Enabled = "features.levelMap.enabled";
            public const string IsNextBigLevelTooltipShown = "features.levelMap.isNextBigLevelTooltipShown";

            public static class Test
            {
                public const string ResetOnEveryLaunch = "levelMap.test.resetOnEveryLaunch";
            }
        }

        public static class StoredProperties
        {
            public const string WasShown = "levelMap.wasShown";
            public const string LastRewardedLevel = "levelMap.lastRewardedLevel";
            public const string LastDisplayedLevel = "levelMap.lastDisplayedLevel";
            public const string LastNotifiedElapsedChallenge = "levelMap.lastNotifiedElapsedChallenge";
            public const string LevelMapStartedTooltipShown  = "levelMap.levelMapStartedTooltipShown";
        }

        public const string Name = "LevelMap";
    }
}
