/*
 * Response of RewardCompetition: the awarded gift, competition and reward state strings, and the
 * updated user.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Competition.Dto
{
    public class CompetitionRewardResultDTO
    {
        [JsonProperty("competitionGift")] public SocialGiftBonusDTO CompetitionGift;
        [JsonProperty("competitionState")] public string CompetitionState;
        [JsonProperty("rewardState")] public string RewardState;
        [JsonProperty("updatedUser")] public UpdatedUserDTO UpdatedUser;
    }
}
