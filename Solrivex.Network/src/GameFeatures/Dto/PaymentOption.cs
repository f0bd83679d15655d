/*
 * A single payment option read from JSON; every number and flag is nullable, so an absent field
 * stays null rather than zero or false.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.GameFeatures.Dto
{
public class PaymentOption
{
    [JsonProperty("discountInPercent")]
    public double? DiscountInPercent;


    [JsonProperty("default")]
    public bool? Default;


    [JsonProperty("price")]
    public double? Price;


    [JsonProperty("providerProductId")]
    public string ProviderProductId;


    [JsonProperty("startValue")]
    public double? StartValue;


    [JsonProperty("endValue")]
    public double? EndValue;


    [JsonProperty("type")]
    public string Type;


    /// <summary>
    /// Newtonsoft.Json throws when an id exceeds the Int32 range.
    /// </summary>
    [JsonProperty("id")]
    public int? Id;

}
}
