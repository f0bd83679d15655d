/*
 * Request for Decide: the base request fields plus the chosen option string.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ChooseCRM.Dto
{
    public class DecideRequest : BaseRequest
    {
        [JsonProperty("choice")]
        public string Choice;
    }
}
