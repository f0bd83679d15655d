/*
 * Request extending BaseRequest with one optional enable flag for multiply mode.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MultiplyModeRequest : BaseRequest
    {
        [JsonProperty("enable")]
        public bool? Enable;

    }

}
