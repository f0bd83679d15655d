/*
 * Request naming a single buzzer booster by id.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slotsfeatures.Dto
{
  public class BuzzerBoosterRequest : BaseRequest
  {
    [JsonProperty("buzzerBoosterId")]
    public string BuzzerBoosterId;
  }
}
