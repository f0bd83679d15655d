/*
 * Describes a scene resource: its location and type, a nullable duration, and an action name with
 * key/value action params, mapped to JSON keys by Newtonsoft.Json.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto
{
    public class SceneResourceDTO
    {
        [JsonProperty("action")] public string Action;
        [JsonProperty("actionParams")] public List<KeyValueActionParam_String> ActionParams;
        [JsonProperty("duration")] public int? Duration;
        [JsonProperty("resourceLocation")] public string ResourceLocation;
        [JsonProperty("resourceType")] public string ResourceType;
    }
}
