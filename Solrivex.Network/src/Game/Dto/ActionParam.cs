/*
 * A key-value pair whose object Value takes whatever type the JSON yields.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Game.Dto
{
public class ActionParam
{
    [JsonProperty("value")]
    public object Value;


    [JsonProperty("key")]
    public string Key;

}
}
