/*
 * Level-up tutorial events; the Description strings match member names exactly, such as
 * "StepDisplayed".
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.GabyTutorial.ClientEvents
{
    public enum GabyTutorialLevelUpEventValue
    {
        [Description("Started")] Started,
        [Description("StepDisplayed")] StepDisplayed,
        [Description("Completed")] Completed
    }
}
