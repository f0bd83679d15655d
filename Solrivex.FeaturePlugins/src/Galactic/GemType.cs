/*
 * Five chip kinds. The Description strings are upper-case with underscores, such as "CHIP_3" for
 * Chip3, unlike the member names.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Galactic
{
    public enum GemType
    {
        [Description("CHIP_1")]
        Chip1,
        [Description("CHIP_2")]
        Chip2,
        [Description("CHIP_3")]
        Chip3,
        [Description("CHIP_4")]
        Chip4,
        [Description("CHIP_5")]
        Chip5,
    }
}
