/*
 * Holds a round number and its list of board steps, read from the JSON keys roundNumber and steps;
 * either is null when its key is absent.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.BoardGame.Dto
{
    [UsedImplicitly]
    public class BoardGameMapDTO
    {
        [JsonProperty("roundNumber")] 
        public int? RoundNumber;

        [JsonProperty("steps")]
        public List<BoardGameStepDTO> Steps;
    }
}
