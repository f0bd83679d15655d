/*
 * Request body extending BaseRequest that sends a single hook type string under typeOfHook.
 */
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Fishing.Dto
{
    public class FishingProgressRequest : BaseRequest
    {
        [Newtonsoft.Json.JsonProperty("typeOfHook")]
        public string TypeOfHook;
    }
}
