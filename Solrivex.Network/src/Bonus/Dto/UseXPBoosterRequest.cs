/*
 * BaseRequest plus a type string sent under the JSON key type.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class UseXPBoosterRequest : BaseRequest
    {
        [JsonProperty("type")]
        public string Type;
    }
}
