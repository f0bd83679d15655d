/*
 * Lists the seven fantastic race reward types; FantasticRaceEnvelopes carries
 * fantastic_race_chips, so its string keeps the chip wording while the name says envelopes.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.FantasticRace.Services {
    public enum FantasticRaceRewardType {
        [Description("xp_booster")]
        XpBooster,
        [Description("free_spins")]
        FreeSpins,
        [Description("bcv")]
        Bcv,
        [Description("pass")]
        Pass,
        [Description("fantastic_race_chips")]
        FantasticRaceEnvelopes,
        [Description("contest_booster")]
        ContestBooster,
		[Description("coins")]
		Coins
    }
}
