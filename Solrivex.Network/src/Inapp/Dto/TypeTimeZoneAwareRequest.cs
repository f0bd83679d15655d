/*
 * Request that adds a type string and a time zone id to BaseRequest, each serialized under its
 * JSON key.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto
{
    public class TypeTimeZoneAwareRequest : BaseRequest
    {
        [JsonProperty("timeZoneId")] public string TimeZoneId;

        [JsonProperty("type")] public string Type;

        /// <summary>
        /// Empty constructor; callers set the fields after construction.
        /// </summary>
        public TypeTimeZoneAwareRequest()
        {
        }
    }
}
