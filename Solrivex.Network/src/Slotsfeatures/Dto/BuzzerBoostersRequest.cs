/*
 * Request naming several buzzer boosters in one id list, unlike the single id in
 * BuzzerBoosterRequest.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slotsfeatures.Dto
{
  public class BuzzerBoostersRequest : BaseRequest
  {
    [JsonProperty("buzzerBoosterIds")]
    public List<string> BuzzerBoosterIds;
  }
}
