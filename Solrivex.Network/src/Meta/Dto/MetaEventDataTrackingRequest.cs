/*
 * Body for the Meta trackEvent call: the BaseRequest fields plus an event name and its
 * CustomDataDTO payload.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Meta.Dto
{
public class MetaEventDataTrackingRequest:BaseRequest

{
[JsonProperty("customData")]            
public CustomDataDTO CustomData;
            
[JsonProperty("eventName")]            
public string EventName;
            
}
}
