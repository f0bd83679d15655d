/*
 * Central names for the trigger feature: builders for client property keys, flow action names used
 * in FlowAction attributes, handler names used in configuration lists, and parameter keys shared
 * between actions and handlers.
 */
namespace Solrivex.Features.Triggers
{
    public class TriggerConstants
    {
        public static class ClientProperties
        {
            /// <summary>
            /// Example: a trigger whose description is big_win reads its handler list from
            /// triggers.handlersConfig.big_win.
            /// </summary>
            public static string HandlersConfig(string triggerName)
                => "triggers.handlersConfig." + triggerName;

            /// <summary>
            /// Builds the per-trigger condition keys, while DefaultConditions builds the
            /// handler-wide ones; TriggerHandlerBase passes both sets together for every condition
            /// lookup.
            /// </summary>
            public static TriggerConditionParams Conditions(string handlerName, string triggerName)
                => new TriggerConditionParams(handlerName, triggerName);

            public static TriggerConditionParams DefaultConditions(string handlerName)
                => new TriggerConditionParams(handlerName);
        }

        public static class Actions
        {
            public const string InvokeTrigger = "invoke_trigger";
            public const string InvokeLoginTrigger = "invoke_login_trigger";
            public const string Trigger = "Trigger";
            public const string IncrementTriggerCounter = "IncrementTriggerCounter";
        }

        public static class Flows
        {
            public const string Trigger = "Trigger";
        }

        /// <summary>
        /// These strings must equal the names given to TriggerAction entries in feature
        /// registrations, because UniversalTriggerHandler matches them by exact, case-sensitive
        /// string comparison.
        /// </summary>
        public static class HandlerNames
        {
            public const string Universal = "universal";
            public const string InApp = "inapp";
            public const string PersonalOffer = "personalOffer";
            public const string FConnect = "fconnect";
            public const string RateUs = "rateUs";
            public const string AdvancedRateUs = "advancedRateUs";
            public const string Compensations = "compensation";
            public const string ProgressionCrm = "progressionCrm";
            public const string EndlessOffer = "endlessOffer";
            public const string HighRollerUnlockToast = "highRollerUnlockToast";
        }

        public static class LevelUpParameters
        {
            public const string RaceToAceTriggered = "raceToAceTriggered";
            public const string LevelNumber = "levelNumber";
        }

        public static class Parameters
        {
            public const string SharingTask = "sharingTask";
            /// <summary>
            /// Key under which a TriggerCounter travels in trigger parameters; TriggerHandlerBase
            /// reads it, and UniversalTriggerHandler fills it when it is absent.
            /// </summary>
            public const string Counters = "counters";
            public const string SubTrigger = "subTrigger";
        }

        public static class SubTypes
        {
            public const string BigWin = "big_win";
            public const string LevelUp = "level_up";
            public const string FreeSpins = "free_spins";
            public const string BonusGame = "bonus_game";
        }
    }

    /// <summary>
    /// Holds the four property keys for one condition scope. Example: handler inapp with trigger
    /// description big_win gives triggers.conditions.inapp.big_win.min, and the handler-only form
    /// gives triggers.conditions.inapp.min.
    /// </summary>
    public class TriggerConditionParams
    {
        public TriggerConditionParams(string handlerName)
        {
            List = "triggers.conditions." + handlerName + ".list";
            Min = "triggers.conditions." + handlerName + ".min";
            Each = "triggers.conditions." + handlerName + ".each";
            MinLevel = "triggers.conditions." + handlerName + ".minLevel";
        }

        public TriggerConditionParams(string handlerName, string triggerName)
        {
            List = "triggers.conditions." + handlerName + "." + triggerName + ".list";
            Min = "triggers.conditions." + handlerName + "." + triggerName + ".min";
            Each = "triggers.conditions." + handlerName + "." + triggerName + ".each";
            MinLevel = "triggers.conditions." + handlerName + "." + triggerName + ".minLevel";
        }

        public string List { get; private set; }
        public string Min { get; private set; }
        public string Each { get; private set; }
        public string MinLevel { get; private set; }
    }
}
