/*
 * Carries pack data returned with a spin: a list of PackHLDTO, a piggy-bank update object and a
 * pack type.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class AlbumHLSpinInfoResponse
  {
    [JsonProperty(PropertyName = "allPacksInfo")]
    public List<PackHLDTO> AllPacksInfo;

    [JsonProperty(PropertyName = "headlinePiggyBankUpdateInfo")]
    public HeadlinePiggyBankUpdateInfoDTO HeadlinePiggyBankUpdateInfo;

    /// <summary>
    /// Kept as a raw string, so any value the server sends binds without a parse step; it is null
    /// when the key is absent.
    /// </summary>
    [JsonProperty(PropertyName = "newPackType")]
    public string NewPackType;
  }
}
