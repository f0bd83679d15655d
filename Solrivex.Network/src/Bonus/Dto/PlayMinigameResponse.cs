/*
 * Wrapper whose JSON has one result object read as PlayMinigameResultDTO.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class PlayMinigameResponse
    {
        [JsonProperty("result")]
        public PlayMinigameResultDTO Result;

    }

}
