/*
 * Describes one gift as returned in JSON: sender and receiver strings, name and type, custom
 * parameters, collection state, expiry and value.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using System.Collections.Generic;
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class GiftDTO
    {
        /// <summary>
        /// Holds a single custom params entry of the same type that CustomParams holds as a list.
        /// </summary>
        [JsonProperty("asCustomParamsMap")]
        public KeyValueActionParam_String AsCustomParamsMap;

        [JsonProperty("collectedBy")]
        public List<long?> CollectedBy;

        [JsonProperty("collectsRemain")]
        public int? CollectsRemain;

        [JsonProperty("currencyParams")]
        public string CurrencyParams;

        [JsonProperty("customParams")]
        public List<KeyValueActionParam_String> CustomParams;

        /// <summary>
        /// Expiry arrives both as a string and as UTC milliseconds, each set on its own, plus a
        /// separate expired flag.
        /// </summary>
        [JsonProperty("expireDateTimeUTC")]
        public string ExpireDateTimeUTC;

        [JsonProperty("expireDateTimeUtcMillis")]
        public long? ExpireDateTimeUtcMillis;

        [JsonProperty("expired")]
        public bool? Expired;

        [JsonProperty("giftName")]
        public string GiftName;

        [JsonProperty("giftType")]
        public string GiftType;

        /// <summary>
        /// Id and Value are not nullable, so a missing key yields 0 instead of null, unlike most
        /// other fields here.
        /// </summary>
        [JsonProperty("id")]
        public long Id;

        [JsonProperty("receiver")]
        public string Receiver;

        [JsonProperty("sender")]
        public string Sender;

        [JsonProperty("senderName")]
        public string SenderName;

        [JsonProperty("sentDateTimeInUserTimeZone")]
        public string SentDateTimeInUserTimeZone;

        [JsonProperty("value")]
        public double Value;
    }
}
