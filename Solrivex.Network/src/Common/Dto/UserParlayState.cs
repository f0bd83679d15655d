/*
 * Tracks a player's parlay on one machine: its state string, a current value with a min and max,
 * bet, spin counters and timing.
 */
namespace Solrivex.Network.Api.Common.Dto
{
    public class UserParlayState 
    {
        /// <summary>
        /// CurrentValue, MinValue and MaxValue are independent nullables; no check keeps
        /// CurrentValue between the bounds.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("currentValue")]
        public double? CurrentValue;

        [Newtonsoft.Json.JsonPropertyAttribute("parlayState")]
        public string ParlayState;

        [Newtonsoft.Json.JsonPropertyAttribute("timeToEnd")]
        public long? TimeToEnd;

        [Newtonsoft.Json.JsonPropertyAttribute("campaignId")]
        public long? CampaignId;

        /// <summary>
        /// MachineId is a string here, whereas both UpdatedUser classes read the machineId key as
        /// long?, so values need converting between them.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("machineId")]
        public string MachineId;

        [Newtonsoft.Json.JsonPropertyAttribute("lossCount")]
        public int? LossCount;

        [Newtonsoft.Json.JsonPropertyAttribute("maxValue")]
        public double? MaxValue;

        [Newtonsoft.Json.JsonPropertyAttribute("minValue")]
        public double? MinValue;

        [Newtonsoft.Json.JsonPropertyAttribute("type")]
        public string Type;

        [Newtonsoft.Json.JsonPropertyAttribute("configId")]
        public long? ConfigId;

        [Newtonsoft.Json.JsonPropertyAttribute("expirationTime")]
        public long? ExpirationTime;

        /// <summary>
        /// Spin and TotalSpins are separate counts, e.g. spin 3 of totalSpins 10 leaves 7, which
        /// can be computed only once both are non-null.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("totalSpins")]
        public int? TotalSpins;

        [Newtonsoft.Json.JsonPropertyAttribute("spin")]
        public int? Spin;

        [Newtonsoft.Json.JsonPropertyAttribute("id")]
        public long? Id;

        [Newtonsoft.Json.JsonPropertyAttribute("bet")]
        public double? Bet;
    }
}
