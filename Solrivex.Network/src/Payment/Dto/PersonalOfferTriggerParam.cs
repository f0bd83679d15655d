/*
 * A string key and value mapped to the JSON names key and value.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
public class PersonalOfferTriggerParam
{
    [JsonProperty("value")]
    public string Value;

    [JsonProperty("key")]
    public string Key;

}
}
