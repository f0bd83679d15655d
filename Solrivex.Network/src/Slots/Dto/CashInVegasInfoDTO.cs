/*
 * Reward data with an integer amount, a chip type, a headline name and a piggy-bank update object
 * from the Common namespace.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class CashInVegasInfoDTO
  {
    [JsonProperty(PropertyName = "amount")]
    public int? Amount;

    [JsonProperty(PropertyName = "chipType")]
    public string ChipType;

    [JsonProperty(PropertyName = "headlineName")]
    public string HeadlineName;

    [JsonProperty(PropertyName = "headlinePiggyBankUpdateInfo")]
    public HeadlinePiggyBankUpdateInfoDTO HeadlinePiggyBankUpdateInfo;
  }
}
