/*
 * State of one pirates step: battle state, cannonball goal map, loot amount and prize.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Pirates.Dto
{
    public class PiratesStepStateDTO

    {
        [JsonProperty("battleState")] public BattleStateDTO BattleState;

        /// <summary>
        /// Newtonsoft.Json parses the JSON object's string keys into ints here, so a non-integer
        /// key makes deserialization fail.
        /// </summary>
        [JsonProperty("cannonBallsGoal")] public Dictionary<int, double> CannonBallsGoal;

        [JsonProperty("lootCannonBalls")] public double? LootCannonBalls;

        [JsonProperty("prize")] public double? Prize;
    }
}
