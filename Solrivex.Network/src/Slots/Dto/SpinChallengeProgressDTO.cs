/*
 * Links a challenge config id and a step config id, both nullable longs, to the list of
 * SpinTaskStateDTO entries from taskStates.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class SpinChallengeProgressDTO
    {
        [JsonProperty("challengeConfigId")]
        public System.Nullable<long> ChallengeConfigId;
        [JsonProperty("stepConfigId")]
        public System.Nullable<long> StepConfigId;
        [JsonProperty("taskStates")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.SpinTaskStateDTO> TaskStates;
    }
}
