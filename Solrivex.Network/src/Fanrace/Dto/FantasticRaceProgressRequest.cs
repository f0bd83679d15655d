/*
 * Request body for the progress calls, adding a chip type to the common request fields.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fanrace.Dto
{
    public class FantasticRaceProgressRequest : BaseRequest
    {
        [JsonProperty("typeOfChip")]
        public string TypeOfChip;
    }
}
