/*
 * Describes one purchase option, such as the one a task skip condition can point at, with price,
 * discount, platform and extra item data. Every value field is nullable.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Challenge.Dto
{
    public class PaymentOption 
    {
        /// <summary>
        /// DiscountInPercent is its own key; nothing here computes Price from it or from any other
        /// field.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("discountInPercent")]
        public double? DiscountInPercent;

        [Newtonsoft.Json.JsonPropertyAttribute("contributionPoints")]
        public double? ContributionPoints;

        /// <summary>
        /// The JSON key is default, a C# keyword, so the field is named Default and the attribute
        /// supplies the real key.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("default")]
        public bool? Default;

        [Newtonsoft.Json.JsonPropertyAttribute("price")]
        public double? Price;

        [Newtonsoft.Json.JsonPropertyAttribute("enabled")]
        public bool? Enabled;

        [Newtonsoft.Json.JsonPropertyAttribute("providerProductId")]
        public string ProviderProductId;

        /// <summary>
        /// StartValue and EndValue are two independent nullable numbers; no check ties one to the
        /// other.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("startValue")]
        public double? StartValue;

        /// <summary>
        /// ExtraParams and ExtraPurchaseItems are lists of common DTOs; each is null rather than
        /// empty when its key is missing.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("extraParams")]
        public List<Solrivex.Network.Api.Common.Dto.MapEntryStringValue> ExtraParams;

        [Newtonsoft.Json.JsonPropertyAttribute("platform")]
        public long? Platform;

        [Newtonsoft.Json.JsonPropertyAttribute("endValue")]
        public double? EndValue;

        [Newtonsoft.Json.JsonPropertyAttribute("fake")]
        public bool? Fake;

        [Newtonsoft.Json.JsonPropertyAttribute("extraPurchaseItems")]
        public List<Solrivex.Network.Api.Common.Dto.ExtraPurchaseItem> ExtraPurchaseItems;

        [Newtonsoft.Json.JsonPropertyAttribute("type")]
        public string Type;

        [Newtonsoft.Json.JsonPropertyAttribute("id")]
        public int? Id;

        [Newtonsoft.Json.JsonPropertyAttribute("subscription")]
        public bool? Subscription;
    }
}
