/*
 * Wraps the mission list; both FishingStateDTO and FishingProgressResultDTO hold one.
 */
using System.Collections.Generic;

namespace Solrivex.Network.Api.Fishing.Dto
{
    public class FishingMissionsStateDTO
    {
        [Newtonsoft.Json.JsonProperty("missions")]
        public List<FishingMissionDTO> Missions;
    }
}
