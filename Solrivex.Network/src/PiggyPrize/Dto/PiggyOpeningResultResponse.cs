/*
 * Result of OpenPiggy: a list of UserRewardDTO rewards, the updated piggy state as a
 * UserPiggyResponse, and a UserDTO.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.PiggyPrize.Dto
{
    public class PiggyOpeningResultResponse
    {
        [JsonProperty("reward")] public List<UserRewardDTO> Reward;

        [JsonProperty("state")] public UserPiggyResponse State;

        [JsonProperty("user")] public UserDTO User;
    }
}
