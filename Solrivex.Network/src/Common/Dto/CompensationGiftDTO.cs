/*
 * Maps a full gift record from JSON: who sent it and to whom, its value and currency, its type and
 * name, expiry, collection state and several parameter collections. Most fields are nullable, so
 * missing keys stay null.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
    public class CompensationGiftDTO
    {
        /// <summary>
        /// A single key/value pair, separate from the list held in CustomParams; the payload may
        /// fill both.
        /// </summary>
        [JsonProperty("asCustomParamsMap")] public KeyValueActionParam_String AsCustomParamsMap;
        [JsonProperty("bonusType")] public string BonusType;
        /// <summary>
        /// Ids of users who collected the gift; the elements themselves are nullable.
        /// </summary>
        [JsonProperty("collectedBy")] public List<long?> CollectedBy;
        [JsonProperty("collectsRemain")] public int? CollectsRemain;
        [JsonProperty("currencyParams")] public string CurrencyParams;
        [JsonProperty("currencyType")] public string CurrencyType;
        [JsonProperty("customParams")] public List<KeyValueActionParam_String> CustomParams;
        /// <summary>
        /// Expiry comes in two forms, a string and milliseconds; nothing here ties the two
        /// together.
        /// </summary>
        [JsonProperty("expireDateTimeUTC")] public string ExpireDateTimeUTC;
        [JsonProperty("expireDateTimeUtcMillis")] public long? ExpireDateTimeUtcMillis;
        [JsonProperty("expired")] public bool? Expired;
        [JsonProperty("giftName")] public string GiftName;
        [JsonProperty("giftType")] public string GiftType;
        /// <summary>
        /// Id and Value are not nullable, so a missing key leaves them at 0 instead of null.
        /// </summary>
        [JsonProperty("id")] public long Id;
        [JsonProperty("imageLocation")] public string ImageLocation;
        [JsonProperty("marketingCompensationId")] public long? MarketingCompensationId;
        [JsonProperty("message")] public string Message;
        [JsonProperty("params")] public List<MapEntryStringValueDTO> Params;
        [JsonProperty("receiver")] public string Receiver;
        [JsonProperty("sender")] public string Sender;
        [JsonProperty("senderName")] public string SenderName;
        [JsonProperty("sentDateTimeInUserTimeZone")] public string SentDateTimeInUserTimeZone;
        [JsonProperty("useMultiplier")] public bool? UseMultiplier;
        [JsonProperty("value")] public double Value;
    }
}
