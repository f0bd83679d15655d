/*
 * Request that adds an in-app id, a last-seen timestamp and a time zone id to BaseRequest;
 * nullable fields stay null until set.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto
{
    public class UserLastSeenInAppRequest : BaseRequest
    {
        [JsonProperty("inAppId")] public int? InAppId;
        [JsonProperty("lastSeenTimestamp")] public long? LastSeenTimestamp;
        [JsonProperty("timeZoneId")] public string TimeZoneId;
    }
}
