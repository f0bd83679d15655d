/*
 * Holds the outcome of one ice dice move as deserialized from JSON: board positions before and
 * after, tiles moved, the step, and completed missions that reuse IceDiceMissionDTO. All scalar
 * fields are nullable, so absent keys read as null.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Icedice.Dto
{
    public class IceDiceResultDTO
    {
        [JsonProperty("completedMissions")]
        public List<IceDiceMissionDTO> CompletedMissions;

        [JsonProperty("initialMove")]
        public bool? InitialMove;

        [JsonProperty("positionAfter")]
        public int? PositionAfter;

        [JsonProperty("positionBefore")]
        public int? PositionBefore;

        [JsonProperty("step")]
        public IceDiceRoundStepDTO Step;

        [JsonProperty("tilesMoved")]
        public int? TilesMoved;
    }
}
