/*
 * Progress of a single task from JSON: id and task id, current and total counts as long, plus
 * completed and rewarded flags, all nullable.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
public class TaskProgress
{
    [JsonProperty("taskId")]
    public long? TaskId;


    [JsonProperty("completed")]
    public bool? Completed;


    [JsonProperty("id")]
    public long? Id;


    [JsonProperty("totalNumber")]
    public long? TotalNumber;


    [JsonProperty("rewarded")]
    public bool? Rewarded;


    [JsonProperty("currentNumber")]
    public long? CurrentNumber;
}
}
