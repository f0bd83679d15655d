/*
 * Settable bonus-game reply model that holds the current, next and earlier rounds, the result,
 * free-spin data and the start and finish flags.
 */
using System.Collections.Generic;

namespace ReelEngine.NetAPI
{
    public class BonusResponse : IBonusResponse
    {
        /// <summary>
        /// Configured bets nested by two string keys and then a double key, each ending in a list
        /// of doubles.
        /// </summary>
        public Dictionary<string, Dictionary<string, Dictionary<double, List<double>>>> ConfiguredBets { get; set; }

        public string type { get; set; }

        public IBonusResult result { get; set; }

        public IBonusRound nextRound { get; set; }

        public IBonusRound currentRound { get; set; }

        public FreeSpinsInfo FreeSpinsInfo { get; set; }

        public FreeSpinReBuyInfo FreeSpinReBuyInfo { get; set; }

        public List<IBonusRound> previousRounds { get; set; }

        public bool BonusFinished { get; set; }

        public bool BonusStarted { get; set; }

        public string BonusType { get; set; }

        public IBonusUserParlayInfo UserParlayInfo { get; set; }

        /// <summary>
        /// BonusInfo and ScatterInfo hold further bonus responses, so instances can nest.
        /// </summary>
        public IBonusResponse BonusInfo { get; set; }

        public IBonusResponse ScatterInfo { get; set; }
    }

}
