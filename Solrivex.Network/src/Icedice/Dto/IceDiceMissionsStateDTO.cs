/*
 * Wraps the list of ice dice missions under the single JSON key missions.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Icedice.Dto
{
    public class IceDiceMissionsStateDTO
    {
        [JsonProperty("missions")]
        public List<IceDiceMissionDTO> Missions;
    }
}
