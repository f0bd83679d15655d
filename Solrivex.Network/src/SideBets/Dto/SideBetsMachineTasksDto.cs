/*
 * Groups the ranked tasks of one task type, together with amount, price and provider product id
 * values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SideBets.Dto
{
  public class SideBetsMachineTasksDto
  {
    [JsonProperty("amount")]
    public double? Amount;

    [JsonProperty("price")]
    public double? Price;

    [JsonProperty("providerProductId")]
    public string ProviderProductId;

    /// <summary>
    /// Each entry pairs a rank string with its task.
    /// </summary>
    [JsonProperty("rankedTasks")]
    public List<SideBetsMachineRankedTaskDto> RankedTasks;

    [JsonProperty("taskType")]
    public string TaskType;
  }
}
