/*
 * Wraps the compensations JSON array as a list of SimpleCompensationDTO, and an absent key leaves
 * it null.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using System.Collections.Generic;
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class CompensationsResponse
    {
        [JsonProperty("compensations")]
        public List<SimpleCompensationDTO> Compensations;
    }
}
