/*
 * Enum of three campaign kinds, each tagged with a snake_case Description string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.HotReels
{
    public enum CrmType
    {
        [Description("sweepstakes")]
        Sweepstakes,

        [Description("free_spins_mania")]
        FreeSpinMania,

        [Description("hot_reels")]
        HotReels,
    }
}
