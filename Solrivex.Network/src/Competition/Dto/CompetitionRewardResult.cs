using Newtonsoft.Json;
using Solrivex.Network.Api.Competition.Dto;

namespace Solrivex.Network.Api.Competition.Dto
{
    /// <summary>
    ///  Competition reward result
    /// </summary>
    public class CompetitionRewardResult
    {
        /// <summary>
        ///  Competition state. It can take the following values: [INIT, STARTED, COMPLETED, REWARD_COLLECTED, FAILED]
        /// </summary>
        [JsonProperty(PropertyName = "competitionState")]
        public string CompetitionState { get; set; }

        /// <summary>
        ///  Reward state. It can take the following values: [ALREADY_COLLECTED, ALLOWED_TO_COLLECT, NOT_ALLOWED_TO_COLLECT, GIFT_ALREADY_COLLECTED, STILL_NOT_WON]
        /// </summary>
        [JsonProperty(PropertyName = "rewardState")]
        public string RewardState { get; set; }

        /// <summary>
        /// User state after the reward; it can be null, for example when nothing was collected.
        /// </summary>
        [JsonProperty(PropertyName = "updatedUser")]
        public UpdatedUser UpdatedUser { get; set; }
    }
}
