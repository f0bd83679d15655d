/*
 * Lists the five gift triggers, each with an upper-case Description string; ProgressiveJackpot
 * carries PROGRESSIVE_JACKPOT_WIN and BonusWheel carries JACKPOT_WEDGE, unlike their names.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.CelebrateWithFriends.Services {
    public enum CelebrateWithFriendsGiftType
    {
        [Description("LEVEL_UP")]
        LevelUp,
        [Description("PROGRESSIVE_JACKPOT_WIN")]
        ProgressiveJackpot,
        [Description("JACKPOT_WEDGE")]
        BonusWheel,
        [Description("FINISH_HL_CYCLE")]
        FinishHLCycle,
        [Description("FINISH_CRM_CYCLE")]
        FinishCRMCycle
    }
}
