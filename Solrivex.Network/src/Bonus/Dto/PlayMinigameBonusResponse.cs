/*
 * Wrapper whose JSON has one result object read as MiniGameBonusResultDTO.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class PlayMinigameBonusResponse
    {
        [JsonProperty("result")]
        public MiniGameBonusResultDTO Result;

    }

}
