/*
 * Daily bonus payload; both fields stay null when their JSON keys are absent.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Pirates.Dto
{
    public class PiratesDailyBonusDTO
    {
        [JsonProperty("cannonballs")]
        public int? Cannonballs;

        [JsonProperty("timeToNext")]
        public long? TimeToNext;
    }
}
