/*
 * Pairs a string key with a string value for JSON exchange.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Challenge.Dto
{
public class KeyValueActionParam
{
    [JsonProperty("value")]
    public string Value;


    [JsonProperty("key")]
    public string Key;

}
}
