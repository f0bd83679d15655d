/*
 * Two step kinds, tagged "step" and "station".
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Galactic
{
    public enum GalacticStepType
    {
        [Description("step")]
        Step,
        [Description("station")]
        Station
    }
}
