/*
 * Five upper-case string constants for gift type names, so callers can use shared names instead of
 * repeating literals.
 */
using Solrivex.Network.Api;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Gift.Dto
{
    public static class FriendsTypeGift   
    {
        public const string FinishCrmCycle = "FINISH_CRM_CYCLE";
        public const string FinishHlCycle = "FINISH_HL_CYCLE";
        public const string JackpotWedge = "JACKPOT_WEDGE";
        public const string LevelUp = "LEVEL_UP";
        public const string ProgressiveJackpotWin = "PROGRESSIVE_JACKPOT_WIN";
    }
}
