/*
 * Groups a Reward and a ChallengeState in one object, alongside a socialTokenId string.
 */
namespace Solrivex.Network.Api.Challenge.Dto
{
    public class RewardResult
    {
        [Newtonsoft.Json.JsonPropertyAttribute("socialTokenId")]
        public string SocialTokenId;

        [Newtonsoft.Json.JsonPropertyAttribute("reward")]
        public Reward Reward;

        [Newtonsoft.Json.JsonPropertyAttribute("state")]
        public ChallengeState State;
    }
}
