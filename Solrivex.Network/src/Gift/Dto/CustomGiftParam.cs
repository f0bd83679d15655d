/*
 * A string key and string value pair, serialized under lowercase JSON names.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Gift.Dto
{
public class CustomGiftParam
{
    [JsonProperty("value")]
    public string Value;


    [JsonProperty("key")]
    public string Key;

}
}
