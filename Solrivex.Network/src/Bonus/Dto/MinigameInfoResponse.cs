/*
 * Wrapper whose JSON has one minigame object read as MinigameInfoDTO.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MinigameInfoResponse
    {
        [JsonProperty("minigame")]
        public MinigameInfoDTO Minigame;

    }

}
