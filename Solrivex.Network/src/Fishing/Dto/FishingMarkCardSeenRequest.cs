/*
 * Request body, extending BaseRequest, that sends a list of nullable fish ids under the fishIds
 * key.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Fishing.Dto
{
    public class FishingMarkCardSeenRequest : BaseRequest
    {
        [Newtonsoft.Json.JsonProperty("fishIds")]
        public List<int?> FishIds;
    }
}
