/*
 * Request body for progress calls, adding a typeOfChip string to the fields of BaseRequest.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.XmasMagic.Dto
{
    public class XmasMagicProgressRequest : BaseRequest
    {
        [JsonProperty("typeOfChip")]
        public string TypeOfChip;

        // + extends BaseRequest
    }
}
