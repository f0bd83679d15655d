/*
 * Carries only a list of SimpleCompensationDTO entries read from the JSON key compensations.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class SocialBonusInfoDTO
    {
        [JsonProperty("compensations")]
        public List<SimpleCompensationDTO> Compensations;
    }
}
