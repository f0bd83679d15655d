/*
 * Plain data record for one content item, read and written by Newtonsoft.Json under the camelCase
 * key given in each JsonProperty attribute.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Meta.Dto
{
public class ContentDTO

{
[JsonProperty("brand")]            
public string Brand;
            
[JsonProperty("category")]            
public string Category;
            
[JsonProperty("deliveryCategory")]            
public string DeliveryCategory;
            
[JsonProperty("description")]            
public string Description;
            
/// <summary>
/// Nullable, so an absent key leaves null rather than zero; Quantity follows the same rule.
/// </summary>
[JsonProperty("itemPrice")]            
public float? ItemPrice;
            
[JsonProperty("productId")]            
public string ProductId;
            
[JsonProperty("quantity")]            
public long? Quantity;
            
[JsonProperty("title")]            
public string Title;
            
}
}
