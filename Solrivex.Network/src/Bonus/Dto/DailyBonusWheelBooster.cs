/*
 * Describes one wheel booster by string source, kind, state and processing type, with its params
 * bound as a PaymentOption.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusWheelBooster
    {
        [JsonProperty(PropertyName = "source")]
        public string Source;
        [JsonProperty(PropertyName = "kind")]
        public string Kind;
        /// <summary>
        /// The params object deserializes into PaymentOption, so its keys must match that type's
        /// JSON names.
        /// </summary>
        [JsonProperty(PropertyName = "params")]
        public Solrivex.Network.Api.Bonus.Dto.PaymentOption Params;
        [JsonProperty(PropertyName = "state")]
        public string State;
        [JsonProperty(PropertyName = "processingType")]
        public string ProcessingType;
    }
}
