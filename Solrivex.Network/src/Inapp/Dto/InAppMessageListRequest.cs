/*
 * A request type that extends BaseRequest with three extra string fields: time zone id, resolution
 * and push name.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto
{
public class InAppMessageListRequest : BaseRequest
{
      [JsonProperty("timeZoneId")]
      public string TimeZoneId;


      [JsonProperty("resolution")]
      public string Resolution;


      [JsonProperty("pushName")]
      public string PushName;

}
}
