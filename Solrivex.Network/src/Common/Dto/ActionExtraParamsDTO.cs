/*
 * Maps one action entry to JSON through Newtonsoft: a label, a type, a qualifier, an optional
 * numeric id and a list of string key/value parameters.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
    public class ActionExtraParamsDTO
    {
        [JsonProperty("actionLabel")] public string ActionLabel;
        [JsonProperty("actionParams")] public List<MapEntryStringValueDTO> ActionParams;
        [JsonProperty("actionType")] public string ActionType;
        [JsonProperty("id")] public int? Id;
        [JsonProperty("qualifier")] public string Qualifier;
    }
}
