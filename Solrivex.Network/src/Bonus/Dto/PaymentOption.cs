/*
 * A purchase option read from JSON that extends PaymentOptionBase with a discount, points, a value
 * range, a platform, flags, extra params and extra purchase items. Fields of the base type bind
 * alongside these.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class PaymentOption : PaymentOptionBase
    {
        [JsonProperty(PropertyName = "discountInPercent")]
        public double? DiscountInPercent;
        [JsonProperty(PropertyName = "contributionPoints")]
        public double? ContributionPoints;
        [JsonProperty(PropertyName = "default")]
        public bool? Default;

        [JsonProperty(PropertyName = "enabled")]
        public bool? Enabled;

        /// <summary>
        /// StartValue and EndValue are read independently, and nothing here enforces their order.
        /// </summary>
        [JsonProperty(PropertyName = "startValue")]
        public double? StartValue;

        [JsonProperty(PropertyName = "extraParams")]
        public List<MapEntryStringValue> ExtraParams;

        /// <summary>
        /// Platform is read as a nullable long, not a string.
        /// </summary>
        [JsonProperty(PropertyName = "platform")]
        public long? Platform;

        [JsonProperty(PropertyName = "endValue")]
        public double? EndValue;
        [JsonProperty(PropertyName = "fake")]
        public bool? Fake;
        [JsonProperty(PropertyName = "extraPurchaseItems")]
        public List<ExtraPurchaseItem> ExtraPurchaseItems;
        [JsonProperty(PropertyName = "subscription")]
        public bool? Subscription;
    }
}
