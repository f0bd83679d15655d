/*
 * Request body for CollectReward in SideBetsApiService, adding a machine id to BaseRequest.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SideBets.Dto
{
  public class SideBetsCollectRequest : BaseRequest
  {
    [JsonProperty("machineId")]
    public string MachineId;
  }
}
