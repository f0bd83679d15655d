/*
 * Holds a piggy bank's amounts, thresholds and timestamps; every field is nullable, so any missing
 * key deserializes to null.
 */
namespace Solrivex.Network.Api.Common.Dto
{
    public class PiggyBankState 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("nextThreshold")]
        public double? NextThreshold;

        [Newtonsoft.Json.JsonPropertyAttribute("piggyId")]
        public long? PiggyId;

        [Newtonsoft.Json.JsonPropertyAttribute("price")]
        public double? Price;

        [Newtonsoft.Json.JsonPropertyAttribute("startTs")]
        public long? StartTs;

        /// <summary>
        /// CurrentAmount, InitialAmount and MaxAmount are independent values; nothing here clamps
        /// CurrentAmount to MaxAmount.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("currentAmount")]
        public double? CurrentAmount;

        /// <summary>
        /// SavingPercent is stored as sent; this class does not fix whether it is a fraction or a
        /// whole percent.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("savingPercent")]
        public double? SavingPercent;

        [Newtonsoft.Json.JsonPropertyAttribute("lastSyncTs")]
        public long? LastSyncTs;

        [Newtonsoft.Json.JsonPropertyAttribute("initialAmount")]
        public double? InitialAmount;

        [Newtonsoft.Json.JsonPropertyAttribute("initialMultiplier")]
        public double? InitialMultiplier;

        [Newtonsoft.Json.JsonPropertyAttribute("maxAmount")]
        public double? MaxAmount;
    }
}
