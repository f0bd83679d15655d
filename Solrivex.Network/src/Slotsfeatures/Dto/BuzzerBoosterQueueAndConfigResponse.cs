/*
 * Bundles a list of buzzer boosters with one BuzzerBoosterConfigResponse.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slotsfeatures.Dto
{
  public class BuzzerBoosterQueueAndConfigResponse
  {
    [JsonProperty("boosters")]
    public List<BuzzerBoosterResponse> Boosters;

    [JsonProperty("config")]
    public BuzzerBoosterConfigResponse Config;
  }
}
