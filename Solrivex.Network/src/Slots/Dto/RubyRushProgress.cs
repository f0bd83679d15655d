/*
 * Carries two MissionDTO lists, from the keys missions and missionsBefore, together with two
 * countdowns and a trail progress value held as nullable longs.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class RubyRushProgress
    {
        [JsonProperty("missions")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Common.Dto.MissionDTO> Missions;
        [JsonProperty("missionsBefore")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Common.Dto.MissionDTO> MissionsBefore;
        [JsonProperty("timeToEnd")]
        public System.Nullable<long> TimeToEnd;
        [JsonProperty("timeToMissionsReset")]
        public System.Nullable<long> TimeToMissionsReset;
        [JsonProperty("trailProgress")]
        public System.Nullable<long> TrailProgress;
    }
}
