/*
 * Collects the string keys the competitions feature shares: client property names, flow action
 * names, flow parameter names, one flow name and task type identifiers. Other code looks things up
 * by these exact strings, so changing a value changes which property, action or task it matches.
 */
namespace Solrivex.Features.Competitions
{
    public static class CompetitionConstants
    {
        public static string FeatureName = "SolrivexChallenge";
        public static string BundleName = "Competitions";
        
        public static class ClientProperties
        {
            /// <summary>
            /// Keys read from client properties; changing the text makes the lookup use a different
            /// stored entry.
            /// </summary>
            public const string Enabled = "features.competitions.enabled";
            public const string UpdateRate = "competitions.updateRate";
            public const string CheckNewRate = "competitions.checkNewRate";
            public const string IncreaseBetSizeToastFrequency = "competitions.increaseBetSizeToastFrequency";
            public const string UnqualifiedToastCounter = "competitions.unqualifiedToastCounter";
            public const string ToastDurationSeconds = "competitions.toastDurationSeconds";
        }

        public static class Actions
        {
            public const string CheckFinishedCompetitions = "check_finished_competitions";
            /// <summary>
            /// The icon controller uses this string both as the flow name and as its single action
            /// when the info button is clicked.
            /// </summary>
            public const string CompetitionInfo = "competition_info";
            
            public const string CheckFailedCompetitions = "check_failed_competitions";
            public const string CheckCompetitionById = "check_competition_by_id";
        }

        public static class Params
        {
            public const string QualifyingBet = "qualifyingBet";
            public const string Competition = "competition";
            public const string RetryCount = "retryCount";
        }

        public static class Flows
        {
            public const string CompetitionReward = "competition_reward";
        }

        public static class TaskTypes
        {
            /// <summary>
            /// Task type strings; the icon controller sends a task's Type text unchanged as an
            /// event to the goal-state view.
            /// </summary>
            public const string SpinXTimes = "SpinXTimes";
            
            public const string HitXTimesFS = "HitXTimesFS";
            public const string HitXTimesBonus = "HitXTimesBonus";
            public const string HitXTimesBigWin = "HitXTimesBigWin";
            public const string HitXTimesMegaWin = "HitXTimesMegaWin";
            public const string HitXTimesEpicWin = "HitXTimesEpicWin";
        }
    }
}
