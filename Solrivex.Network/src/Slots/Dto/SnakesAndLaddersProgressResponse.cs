/*
 * Holds a dice-attempt count, the goal and progress toward the next dice, and a time-to-end value;
 * each field reads as null when it is missing.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class SnakesAndLaddersProgressResponse
    {
        [JsonProperty("diceAttempts")]
        public System.Nullable<int> DiceAttempts;
        [JsonProperty("nextDiceGoal")]
        public System.Nullable<double> NextDiceGoal;
        [JsonProperty("nextDiceProgress")]
        public System.Nullable<double> NextDiceProgress;
        [JsonProperty("timeToEnd")]
        public System.Nullable<long> TimeToEnd;
    }
}
