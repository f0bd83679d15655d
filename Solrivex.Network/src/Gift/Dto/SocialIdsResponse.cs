/*
 * Response wrapping a list of social id strings under the socialIds key.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using System.Collections.Generic;
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class SocialIdsResponse
    {
        [JsonProperty("socialIds")]
        public List<string> SocialIds;
    }
}
