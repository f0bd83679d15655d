/*
 * Maps a daily-hooks JSON object; the nullable longs stay null when a key is absent instead of
 * reading as zero.
 */
namespace Solrivex.Network.Api.Fishing.Dto
{
    public class FishingDailyHooksDTO
    {
        [Newtonsoft.Json.JsonProperty("amount")]
        public long? Amount;
        [Newtonsoft.Json.JsonProperty("timeToNext")]
        public long? TimeToNext;
        [Newtonsoft.Json.JsonProperty("type")]
        public string Type;
    }
}
