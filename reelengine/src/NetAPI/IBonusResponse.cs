/*
 * Bonus data: bonus type, configured bets, the result, and the current, next and previous rounds.
 * It also holds free-spin and rebuy info, parlay info, and start and finish flags.
 */
using System.Collections.Generic;

namespace ReelEngine.NetAPI
{
    public interface IBonusResponse
    {
        string BonusType { get; set; }
        Dictionary<string, Dictionary<string, Dictionary<double, List<double>>>> ConfiguredBets { get; set; }
        string type { get; set; }
        IBonusResult result { get; set; }
        IBonusRound nextRound { get; set; }
        IBonusRound currentRound { get; set; }
        FreeSpinsInfo FreeSpinsInfo { get; set; }
        FreeSpinReBuyInfo FreeSpinReBuyInfo { get; set; }
        List<IBonusRound> previousRounds { get; set; }
        bool BonusFinished { get; set; }
        bool BonusStarted { get; set; }
        IBonusUserParlayInfo UserParlayInfo { get; set; }
        /// <summary>
        /// Bonus info and scatter info nest as further bonus responses of this same type.
        /// </summary>
        IBonusResponse BonusInfo { get; set; }
        IBonusResponse ScatterInfo { get; set; }
    }
}
