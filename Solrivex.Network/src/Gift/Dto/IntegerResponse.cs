/*
 * Wraps one nullable integer under the response JSON key.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class IntegerResponse
    {
        [JsonProperty("response")]
        public int? Response;
    }
}
