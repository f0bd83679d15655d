/*
 * Tracks one side-bet task: its type string, a coin amount, collected and completed flags, and two
 * counter pairs held as nullable numbers.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class SideBetsProgress
    {
        [JsonProperty("coinsAmount")]
        public System.Nullable<double> CoinsAmount;
        [JsonProperty("collected")]
        public System.Nullable<bool> Collected;
        [JsonProperty("completed")]
        public System.Nullable<bool> Completed;
        /// <summary>
        /// The counts come in pairs: current against max for spins, and current against goal for
        /// times. For example, 3 of 10 spins means CurrentCountSpins 3 and MaxCountSpins 10.
        /// </summary>
        [JsonProperty("currentCountSpins")]
        public System.Nullable<int> CurrentCountSpins;
        [JsonProperty("currentTimes")]
        public System.Nullable<int> CurrentTimes;
        [JsonProperty("goalTimes")]
        public System.Nullable<int> GoalTimes;
        [JsonProperty("maxCountSpins")]
        public System.Nullable<int> MaxCountSpins;
        [JsonProperty("taskType")]
        public string TaskType;
    }
}
