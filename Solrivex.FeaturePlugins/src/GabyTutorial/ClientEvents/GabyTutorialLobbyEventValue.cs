/*
 * Lobby tutorial events. Unlike the slot and level-up sets, this set has separate values for a
 * resume by the user and an automatic resume.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.GabyTutorial.ClientEvents
{
    public enum GabyTutorialLobbyEventValue
    {
        [Description("Started")] Started,
        [Description("StepDisplayed")] StepDisplayed,
        [Description("UserResumed")] UserResumed,
        [Description("AutoResumed")] AutoResumed,
        [Description("Completed")] Completed
    }
}
