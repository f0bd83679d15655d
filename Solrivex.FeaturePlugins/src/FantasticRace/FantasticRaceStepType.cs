/*
 * Holds the two step kinds, step and station, with lower-case Description strings.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.FantasticRace {
    public enum FantasticRaceStepType {
        [Description("step")]
        Step,
        [Description("station")]
        Station
    }
}
