/*
 * Holds the string identifiers for the challenges feature: client property keys, action and flow
 * names, parameter and store keys, tooltip tags and display type tags. Every value is a
 * compile-time const, so the C# compiler inlines it into every assembly that references it, and
 * changing a value takes effect there only after those assemblies are rebuilt. Renaming a member
 * leaves the text unchanged, while editing the text changes every lookup or comparison that uses
 * it. Nested static classes group related keys; for the before-end and completion-notifier
 * settings they also follow the dotted segments of the key text.
 */
namespace Solrivex.Features.Challenges
{
    public static class ChallengeConstants
    {
        public const string FeatureName = "Challenges";
        public const string ServerName = "CHALLENGES";
        /// <summary>
        /// Lower-case source tag, unlike the capitalised FeatureName and the upper-case ServerName,
        /// so these three values are not interchangeable in a case-sensitive comparison.
        /// </summary>
        public const string CollectibleSource = "challenges";

        /// <summary>
        /// Same text as ChallengeTasks.CollectNTreasuresTask, but written as a separate literal, so
        /// a change to one has to be repeated in the other for the two to keep matching.
        /// </summary>
        public const string TreasureBoxType = "CollectNTreasuresTask";

        /// <summary>
        /// Keys here use two prefixes, features.challenges. and a bare challenges., so a key cannot
        /// be built from the feature name alone; copy the exact text when adding a lookup.
        /// </summary>
        public static class ClientProperties
        {
            public const string Enabled = "features.challenges.enabled";
            /// <summary>
            /// Composite format key: the {0} item has to be substituted before lookup, so
            /// string.Format with "SpinNTimesTask" gives
            /// features.challenges.SpinNTimesTask.spinInterval. SpinToastsInterval is the same key
            /// without the middle segment.
            /// </summary>
            public const string SpinToastsIntervalByTask = "features.challenges.{0}.spinInterval";
            public const string SpinToastsInterval = "features.challenges.spinInterval";
            public const string LessBetSpinsInterval = "features.challenges.spinInterval.wrongSlot";
            public const string WrongSlotSpinsInterval = "features.challenges.spinInterval.lessBet";
            public const string SkipMainPageOnStart = "features.challenges.skipMainPage";
            public const string TaskFromAnotherMachineTooltipText = "features.challenges.taskFromAnotherMachineTooltipText";
            public const string ShowTaskFromOtherMachineTooltipOnSlotStart = "features.challenges.showTaskFromOtherMachineTooltipOnSlotStart";
            public const string ShowLevelMapTooltip = "features.challenges.showLevelMapTooltip";
            public const string NextTaskTooltipShowDuration = "features.challenges.nextTaskTooltipShowDuration";

            public const string MinLevel = "challenges.minLevel";

            /// <summary>
            /// Key text follows this nesting, so BeforeEnd.LocalPush.Title holds
            /// challenges.beforeEnd.localPush.title.
            /// </summary>
            public static class BeforeEnd
            {
                public const string Enabled = "challenges.beforeEnd.enabled";
                public const string Minutes = "challenges.beforeEnd.minutes";

                public static class LocalPush
                {
                    public const string Enabled = "challenges.beforeEnd.localPush.enabled";
                    public const string Message = "challenges.beforeEnd.localPush.message";
                    public const string Title = "challenges.beforeEnd.localPush.title";
                    public const string Type = "challenges.beforeEnd.localPush.type";
                    public const string Sound = "challenges.beforeEnd.localPush.sound";
                }
            }

            public const string SoClosePart = "challenges.soClosePart";
            public const string SkipSoClose = "challenges.skipSoClose";

            public const string RequestProgressOnSpin = "challenges.requestProgressOnSpin";
            public const string UpdateRate = "challenges.updateRate";
            public const string NewChallengeCheckRate = "challenges.newChallengeCheckRate";
            public const string SlidingBar = "challenges.slidingBar";

            /// <summary>
            /// Unlike BeforeEnd, this group has no Enabled key of its own, and its LocalPush group
            /// has an Interval key where BeforeEnd.LocalPush has an Enabled key.
            /// </summary>
            public static class CompletionNotifiers
            {
                public const string Popup = "challenges.completionNotifiers.popup";
                public const string Push = "challenges.completionNotifiers.push";

                public static class LocalPush
                {
                    public const string Interval = "challenges.completionNotifiers.localPush.interval";
                    public const string Message = "challenges.completionNotifiers.localPush.message";
                    public const string Title = "challenges.completionNotifiers.localPush.title";
                    public const string Type = "challenges.completionNotifiers.localPush.type";
                    public const string Sound = "challenges.completionNotifiers.localPush.sound";
                }
            }

            /// <summary>
            /// Uses the features.challenges. prefix, unlike the challenges.-prefixed groups beside
            /// it.
            /// </summary>
            public static class TreasureTutorial
            {
                public const string Enabled = "features.challenges.treasureTutorial.enabled";
            }
        }

        /// <summary>
        /// Three names hold the same text here and in Flows: RewardChallenge, NavigateToTask and
        /// NotifyCompletion. Challenge holds challenge here but challenges.challengePopup in Flows,
        /// so the two classes cannot be swapped member for member.
        /// </summary>
        public static class Actions
        {
            public const string CrmInfo = "challenges.crmInfo";
            public const string Challenge = "challenge";
            public const string NotifyCompletion = "challenges.notifyCompletion";
            /// <summary>
            /// Values mix a dotted challenges. style with snake_case, so no single prefix picks out
            /// every challenge action.
            /// </summary>
            public const string RefreshAndShowChallenge = "refresh_and_show_challenge";
            public const string RewardChallenge = "challenges.rewardPopup";
            public const string ChallengeWithQuestion = "challenge_with_question";
            public const string NavigateToTask = "challenges.navigateToTask";
            public const string TreasureTutorial = "challenges.treasureTutorial";
            public const string ForceInit = "challenges.forceInit";
        }

        public static class Flows
        {
            public const string Challenge = "challenges.challengePopup";
            public const string RewardChallenge = "challenges.rewardPopup";
            public const string NavigateToTask = "challenges.navigateToTask";
            public const string NotifyCompletion = "challenges.notifyCompletion";
        }

        public static class Params
        {
            public const string ChallengeId = "challenge_id";
            public const string ShowToastIfNotAvailable = "challenges.showToastIfNotAvailable";
        }

        public static class DisplayTypes
        {
            public const string ChallengeReward = "challenge_reward";
            public const string ChallengeTaskReward = "challenge_task_reward";
        }

        /// <summary>
        /// TreasureTutorialState here is a key string and is unrelated to the TreasureTutorialState
        /// enum of the same name.
        /// </summary>
        public static class StoreKeys
        {
            public const string TreasureTutorialState = "challenges.treasureTutorialState";

            public const string IntroduceChallengeShown = "challenges.introduceChallengeShown";

            public const string SoCloseLastShownStep = "challenges.soCloseLastShownStep";
        }

        public static class TooltipTriggers
        {
            public const string PanelShowed = "challenge_trigger_panelShowed";
        }

        /// <summary>
        /// Each tag starts with challenge_tooltip_, which keeps these tags apart from the
        /// challenge_trigger_ tag in TooltipTriggers.
        /// </summary>
        public static class TooltipTypes
        {
            public const string NewChallenge = "challenge_tooltip_new";
            public const string WrongSlot = "challenge_tooltip_wrongSlot";
            public const string LessBet = "challenge_tooltip_lessBet";
            public const string AlmostDone = "challenge_tooltip_almosDone";
            public const string EndOneMinute = "challenge_tooltip_endOne";
            public const string EndManyMinutes = "challenge_tooltip_endMany";
            public const string CustomText = "challenge_tooltip_text";
            public const string FastSpins = "challenge_tooltip_fastSpins";
            public const string MaxBet = "challenge_tooltip_maxBet";
            public const string BetSize = "challenge_tooltip_betSize";
            public const string EnableChallenge = "challenge_tooltip_enable";
        }

        public static class SubTypes
        {
            public const string FromButton = "from_button";
        }
    }
}
