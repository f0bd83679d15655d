/*
 * Names the five envelope colors; since Red is set to 1, Red through Gold are 1 to 5 and line up
 * with CHIP_1 to CHIP_5.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.FantasticRace {
    public enum EnvelopeType {
        [Description("CHIP_1")]
        Red = 1,
        [Description("CHIP_2")]
        Blue,
        [Description("CHIP_3")]
        Green,
        [Description("CHIP_4")]
        Black,
        [Description("CHIP_5")]
        Gold
    }
}
