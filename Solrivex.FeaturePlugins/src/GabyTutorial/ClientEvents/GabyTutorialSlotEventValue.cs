/*
 * Slot tutorial events, with the same three values and strings as the level-up set.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.GabyTutorial.ClientEvents
{
    public enum GabyTutorialSlotEventValue
    {
        [Description("Started")] Started,
        [Description("StepDisplayed")] StepDisplayed,
        [Description("Completed")] Completed
    }
}
