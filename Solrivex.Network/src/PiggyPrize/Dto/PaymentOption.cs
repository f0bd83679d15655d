using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.PiggyPrize.Dto {
    /// <summary>
    ///     Платежная опция
    /// </summary>
    public class PaymentOption : PaymentOptionBase {
        /// <summary>
        ///     Размер скидки в процентах (в случае если is_discount = 1) относительно цены по умолчанию
        /// </summary>
        [JsonProperty("discountInPercent")]
        public double? DiscountInPercent;

        /// <summary>
        ///     Количество бонусных очков за покупку
        /// </summary>
        [JsonProperty("contributionPoints")]
        public double? ContributionPoints;

        /// <summary>
        ///     Является ли вариант платежа дефолтным (true/false).. Ветка дефолтного варианта платежа выбирается на странице
        ///     оплаты по умолчанию
        /// </summary>
        [JsonProperty("default")]
        public bool? Default;

        /// <summary>
        ///     Является ли вариант платежа включенным (true/false)
        /// </summary>
        [JsonProperty("enabled")]
        public bool? Enabled;

        /// <summary>
        ///     Нижняя граница ставки (в монетах), ставка в рамках которой (включительно) может быть оплачена данным способом
        /// </summary>
        [JsonProperty("startValue")]
        public double? StartValue;

        /// <summary>
        /// Extra parameters sent as a list of key-value entries rather than as a dictionary.
        /// </summary>
        [JsonProperty("extraParams")]
        public List<MapEntryStringValue> ExtraParams;

        /// <summary>
        ///     Платформы для продажи (1 - android, 2 - ios)
        /// </summary>
        [JsonProperty("platform")]
        public long? Platform;

        /// <summary>
        ///     Верхняя граница ставки (в монетах), ставка в рамках которой (включительно) может быть оплачена данным способом
        /// </summary>
        [JsonProperty("endValue")]
        public double? EndValue;

        /// <summary>
        /// Comes from the server as an optional flag, and a missing value deserializes to null
        /// rather than false.
        /// </summary>
        [JsonProperty("fake")]
        public bool? Fake;

        /// <summary>
        ///     Дополнительные предметы покупки
        /// </summary>
        [JsonProperty("extraPurchaseItems")]
        public List<ExtraPurchaseItem> ExtraPurchaseItems;

        /// <summary>
        ///     Если true то вариант платежа является подпиской
        /// </summary>
        [JsonProperty("subscription")]
        public bool? Subscription;
    }
}
