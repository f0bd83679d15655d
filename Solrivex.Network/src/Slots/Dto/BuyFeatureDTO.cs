/*
 * Purchase options for a feature: a list of free-spin options and a string-to-string map of price
 * products.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class BuyFeatureDTO
  {
    [JsonProperty(PropertyName = "buyFsOptions")]
    public List<BuyFeatureFSOptionsDTO> BuyFsOptions;

    [JsonProperty(PropertyName = "priceProducts")]
    public Dictionary<string, string> PriceProducts;
  }
}
