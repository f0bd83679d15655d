/*
 * Body that sends an AuxAttributionInfo on its own, on top of the BaseRequest fields.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class TrackAuxAttributionRequest : BaseRequest
    {
        [JsonProperty("auxAttributionInfo")]
        public AuxAttributionInfo AuxAttributionInfo;
    }
}
