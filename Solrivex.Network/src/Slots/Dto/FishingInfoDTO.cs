/*
 * Fishing reward data: a long amount, a hook type string, and a piggy-bank update object of the
 * same type used by CashInVegasInfoDTO and AlbumHLSpinInfoResponse.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class FishingInfoDTO
  {
    [JsonProperty(PropertyName = "amount")]
    public long? Amount;

    [JsonProperty(PropertyName = "headlinePiggyBankUpdateInfo")]
    public HeadlinePiggyBankUpdateInfoDTO HeadlinePiggyBankUpdateInfo;

    [JsonProperty(PropertyName = "hookType")]
    public string HookType;
  }
}
