/*
 * Pack type of the daily pack and the time until the next one.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Album.Dto
{
    public class DailyPackHLDTO
    {
        [JsonProperty("packType")]
        public string PackType;
        [JsonProperty("timeToNext")]
        public long? TimeToNext;
    }
}
