/*
 * Full game state returned by GetCurrentState and StartNextCycle, and nested in each reward
 * response as State. Board layout lives in Boards and per-round progress in Rounds, both as lists.
 * Every scalar is nullable, so a key absent from the JSON leaves the field null rather than zero
 * or false.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SnakesAndLadders.Dto
{
    public class SnakesAndLaddersStateDTO
    {
        [JsonProperty("boards")] public List<SnakesAndLaddersBoardStateDTO> Boards;

        [JsonProperty("currentRound")] public int? CurrentRound;

        [JsonProperty("cycle")] public int? Cycle;

        [JsonProperty("diceAttempts")] public int? DiceAttempts;

        [JsonProperty("finished")] public bool? Finished;

        [JsonProperty("highRollerOnly")] public bool? HighRollerOnly;

        /// <summary>
        /// A list of key/value objects rather than a dictionary, so duplicate keys in the JSON
        /// survive deserialization instead of colliding.
        /// </summary>
        [JsonProperty("jackpots")] public List<KeyValueActionParam_Double> Jackpots;

        [JsonProperty("machineIds")] public List<string> MachineIds;

        /// <summary>
        /// Goal and progress come as two separate doubles. Any ratio or percentage between them is
        /// left to the caller.
        /// </summary>
        [JsonProperty("nextDiceGoal")] public double? NextDiceGoal;

        [JsonProperty("nextDiceProgress")] public double? NextDiceProgress;

        [JsonProperty("paymentOptionWrapper")] public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;

        [JsonProperty("qb")] public double? Qb;

        [JsonProperty("resourceUrl")] public string ResourceUrl;

        [JsonProperty("rewardCompensation")] public CompensationDTO RewardCompensation;

        [JsonProperty("rounds")] public List<SnakesAndLaddersRoundStateDTO> Rounds;

        [JsonProperty("timeToEnd")] public long? TimeToEnd;

        [JsonProperty("totalQualifyBet")] public double? TotalQualifyBet;
    }
}
