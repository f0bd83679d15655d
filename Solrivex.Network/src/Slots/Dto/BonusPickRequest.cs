/*
 * Request body for picking buttons in a bonus round. It extends BaseRequest, so any fields
 * declared there serialize alongside these.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class BonusPickRequest : BaseRequest
  {
    [JsonProperty(PropertyName = "bonusRound")]
    public int? BonusRound;

    [JsonProperty(PropertyName = "machineId")]
    public string MachineId;

    /// <summary>
    /// Held as a list of nullable ints, so a null entry serializes as JSON null.
    /// </summary>
    [JsonProperty(PropertyName = "pickedButtons")]
    public List<int?> PickedButtons;

    [JsonProperty(PropertyName = "sequenceNumber")]
    public long? SequenceNumber;

    [JsonProperty(PropertyName = "type")]
    public string Type;
  }
}
