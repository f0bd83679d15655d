/*
 * Response of the service's CollectRoundReward and Dice calls. It carries the moves made, the game
 * state that results, updated user data and a gift token string.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SnakesAndLadders.Dto
{
    public class SnakesAndLaddersRewardDTO
    {
        [JsonProperty("giftToken")] public string GiftToken;

        [JsonProperty("moves")] public List<SnakesDiceResultDTO> Moves;

        [JsonProperty("state")] public SnakesAndLaddersStateDTO State;

        [JsonProperty("updatedUser")] public UpdatedUserDTO UpdatedUser;
    }
}
