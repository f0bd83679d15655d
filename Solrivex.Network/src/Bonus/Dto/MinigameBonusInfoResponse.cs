/*
 * Wrapper whose JSON has one miniGameBonusInfo object read as MiniGameBonusInfoDTO.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MinigameBonusInfoResponse
    {
        [JsonProperty("miniGameBonusInfo")]
        public MiniGameBonusInfoDTO MiniGameBonusInfo;

    }

}
