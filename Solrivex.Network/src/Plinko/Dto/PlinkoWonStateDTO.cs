/*
 * A goal and prize pair, one per entry of PlinkoStateDTO.WonByRound. Absent keys leave null.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Plinko.Dto
{
    public class PlinkoWonStateDTO
    {
        [JsonProperty("goal")]
        public double? Goal;

        [JsonProperty("prize")]
        public double? Prize;
    }
}
