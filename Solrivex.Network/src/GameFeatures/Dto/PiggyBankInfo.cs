/*
 * Piggy bank state from JSON; its nullable fields stay null when the response omits them.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.GameFeatures.Dto
{
public class PiggyBankInfo
{
    [JsonProperty("purchased")]
    public bool? Purchased;


    [JsonProperty("currentAmount")]
    public double? CurrentAmount;


    [JsonProperty("size")]
    public double? Size;

}
}
