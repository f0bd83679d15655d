/*
 * Returned by CollectDailyReward: a reward list, the fishing state and the updated user, each read
 * from its JSON key by Newtonsoft.Json.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fishing.Dto
{
    public class FishingCollectStateDTO
    {
        [JsonProperty("rewards")]     public List<FishingRewardDTO> Rewards;
        [JsonProperty("state")]       public FishingStateDTO State;
        [JsonProperty("updatedUser")] public UpdatedUserDTO UpdatedUser;
    }
}
