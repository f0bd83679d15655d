/*
 * Request body for the batching call, serialized by Newtonsoft.Json under the camelCase names in
 * the attributes. Nullable value types let a caller leave a flag or number as null instead of
 * sending false or zero.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Batching.Dto
{
    public class BatchRequest : BaseRequest
    {
        [JsonProperty("autoStartChallenge")] public bool? AutoStartChallenge;
        [JsonProperty("bonusType")] public string BonusType;
        [JsonProperty("commandNames")] public List<string> CommandNames;
        [JsonProperty("interval")] public long? Interval;
        [JsonProperty("paymentPageTypes")] public List<string> PaymentPageTypes;
        [JsonProperty("pushName")] public string PushName;
        [JsonProperty("resolution")] public string Resolution;
        [JsonProperty("timeZoneId")] public string TimeZoneId;
        /// <summary>
        /// The element type is long?, so the list itself may carry null entries.
        /// </summary>
        [JsonProperty("unplayedFeaturesMachineIds")] public List<long?> UnplayedFeaturesMachineIds;
    }
}
