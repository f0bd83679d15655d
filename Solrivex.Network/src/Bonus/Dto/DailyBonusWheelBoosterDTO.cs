/*
 * Describes one wheel booster by string kind, processing type, source and state, with a
 * PaymentOptionDTO as its params; it is an element of DailyBonusWheelInfoDTO.Boosters.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusWheelBoosterDTO
    {
        [JsonProperty("kind")]
        public string Kind;

        [JsonProperty("params")]
        public PaymentOptionDTO Params;

        [JsonProperty("processingType")]
        public string ProcessingType;

        [JsonProperty("source")]
        public string Source;

        [JsonProperty("state")]
        public string State;

    }

}
