/*
 * Result of a continues-purchase collect call, bundling the card state, the reward amounts and an
 * UpdatedUserDTO in one payload.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Payment.Dto
{
    public class ContinuesPurchaseCollectResponse
    {
        [JsonProperty("cardData")]
        public ContinuesPurchaseCardDataDTO CardData;
        [JsonProperty("continuesPurchaseRewardData")]
        public ContinuesPurchaseRewardDataDTO ContinuesPurchaseRewardData;
        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
