/*
 * Holds the customData object of a Meta tracking request: content descriptors, currency and value,
 * order and search details, each field mapped to its JSON key by Newtonsoft.Json.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Meta.Dto
{
public class CustomDataDTO

{
[JsonProperty("contentCategory")]            
public string ContentCategory;
            
[JsonProperty("contentIds")]            
public List<string> ContentIds;
            
[JsonProperty("contentName")]            
public string ContentName;
            
[JsonProperty("contentType")]            
public string ContentType;
            
/// <summary>
/// Each entry is a full ContentDTO, while ContentIds is a separate list of plain strings; nothing
/// here keeps the two lists in step.
/// </summary>
[JsonProperty("contents")]            
public List<ContentDTO> Contents;
            
[JsonProperty("currency")]            
public string Currency;
            
[JsonProperty("customProperties")]            
public Dictionary<string,string> CustomProperties;
            
[JsonProperty("deliveryCategory")]            
public string DeliveryCategory;
            
[JsonProperty("itemNumber")]            
public string ItemNumber;
            
/// <summary>
/// Typed as a string, unlike the nullable float PredictedLtv and Value, so it is written as a JSON
/// string rather than a number.
/// </summary>
[JsonProperty("numItems")]            
public string NumItems;
            
[JsonProperty("orderId")]            
public string OrderId;
            
[JsonProperty("predictedLtv")]            
public float? PredictedLtv;
            
[JsonProperty("searchString")]            
public string SearchString;
            
[JsonProperty("status")]            
public string Status;
            
[JsonProperty("value")]            
public float? Value;         
}
}
