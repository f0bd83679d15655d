/*
 * Same shape as KeyValueActionParam in the Challenge namespace, but a separate type.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto
{
public class KeyValueActionParam
{
    [JsonProperty("value")]
    public string Value;


    [JsonProperty("key")]
    public string Key;

}
}
