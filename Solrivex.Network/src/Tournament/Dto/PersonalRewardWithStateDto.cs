using Newtonsoft.Json;

namespace Solrivex.Network.Api.Tournament.Dto
{
    /// <summary>
    /// Value Object
    /// Struktura zebrání osobní odměny a stavu turnaje
    /// </summary>
    public class PersonalRewardWithStateDto
    {
        /// <summary>
        /// Has the same shape as the result of CollectPersonalReward.
        /// </summary>
        [JsonProperty("reward")]
        public PersonalRewardDto Reward;

        /// <summary>
        /// Has the same shape as the result of GetCurrentState, so one handler can process both.
        /// </summary>
        [JsonProperty("state")]
        public TournamentDto State;
    }
}
