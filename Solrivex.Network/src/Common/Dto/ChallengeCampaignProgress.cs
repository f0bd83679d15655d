/*
 * Reports a round of a challenge campaign: goal, progress, prize and round number, plus the
 * current challenge type.
 */
namespace Solrivex.Network.Api.Common.Dto
{
    public class ChallengeCampaignProgress 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("roundPrize")]
        public double? RoundPrize;

        [Newtonsoft.Json.JsonPropertyAttribute("timeToEnd")]
        public long? TimeToEnd;

        [Newtonsoft.Json.JsonPropertyAttribute("roundNumber")]
        public int? RoundNumber;

        /// <summary>
        /// RoundGoal and RoundProgress are separate nullable doubles; any completion ratio is left
        /// to the caller, e.g. progress 30 of goal 120 gives 0.25.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("roundGoal")]
        public double? RoundGoal;

        [Newtonsoft.Json.JsonPropertyAttribute("roundProgress")]
        public double? RoundProgress;

        [Newtonsoft.Json.JsonPropertyAttribute("currentChallengeType")]
        public string CurrentChallengeType;
    }
}
