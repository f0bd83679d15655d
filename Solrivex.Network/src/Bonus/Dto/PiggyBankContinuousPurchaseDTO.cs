/*
 * Piggy bank purchase progress: config id, current and next multipliers, a purchase number, and
 * scene URL strings for the inbox and the piggy bank.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class PiggyBankContinuousPurchaseDTO
    {
        /// <summary>
        /// Nullable long, so a missing configId reads as null rather than 0.
        /// </summary>
        [JsonProperty("configId")]
        public long? ConfigId;

        [JsonProperty("currentMultiplier")]
        public double? CurrentMultiplier;

        [JsonProperty("currentSceneUrlForInbox")]
        public string CurrentSceneUrlForInbox;

        [JsonProperty("currentSceneUrlForPiggyBank")]
        public string CurrentSceneUrlForPiggyBank;

        [JsonProperty("nextMultiplier")]
        public double? NextMultiplier;

        [JsonProperty("purchaseNumber")]
        public long? PurchaseNumber;

    }

}
