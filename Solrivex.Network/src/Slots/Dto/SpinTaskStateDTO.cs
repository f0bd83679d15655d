/*
 * Records one task's current count and rewarded flag. TaskConfigId is a plain long, so a missing
 * key reads as 0.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class SpinTaskStateDTO
    {
        [JsonProperty("currentNumber")]
        public System.Nullable<long> CurrentNumber;
        [JsonProperty("rewarded")]
        public System.Nullable<bool> Rewarded;
        [JsonProperty("taskConfigId")]
        public long TaskConfigId;
    }
}
