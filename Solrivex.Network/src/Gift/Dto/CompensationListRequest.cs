/*
 * Request body adding a pushName string to the BaseRequest fields.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class CompensationListRequest : BaseRequest
    {
        [JsonProperty("pushName")]
        public string PushName;
    }
}
