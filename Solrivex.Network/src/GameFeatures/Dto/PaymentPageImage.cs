/*
 * Three image strings keyed by a resolution string, each mapped from its JSON field name.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.GameFeatures.Dto
{
public class PaymentPageImage
{
    [JsonProperty("resolution")]
    public string Resolution;

    [JsonProperty("selectorImage")]
    public string SelectorImage;

    [JsonProperty("backgroundImage")]
    public string BackgroundImage;

}
}
