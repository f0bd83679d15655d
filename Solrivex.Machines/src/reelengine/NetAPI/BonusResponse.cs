/*
 * Data holder for one bonus response: its type, its result, the current, next and earlier rounds,
 * and the start and finish flags that BonusMessageResolver branches on.
 */
using System.Collections.Generic;
using ReelEngine.NetAPI;

namespace ReelEngine.NetAPI
{
    public class BonusResponse : IBonusResponse
    {
        public string type { get; set; }
        public IBonusResult result { get; set; }
        public IBonusRound nextRound { get; set; }
        public IBonusRound currentRound { get; set; }
        public List<IBonusRound> previousRounds { get; set; }
        public bool BonusFinished { get; set; }
        public bool BonusStarted { get; set; }
    }
}
