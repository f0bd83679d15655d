/*
 * Lists the continents; None comes first at 0 with no Description, and each other member carries
 * its own name as its string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.FantasticRace {
    public enum Continent {
        None,
        [Description("America")]
        America,
        [Description("Africa")]
        Africa,
        [Description("Europe")]
        Europe,
        [Description("Asia")]
        Asia,
        [Description("Australia")]
        Australia
    }
}
