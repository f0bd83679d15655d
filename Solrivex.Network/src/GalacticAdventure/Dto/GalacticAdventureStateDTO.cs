/*
 * Full adventure snapshot from the server: chip counts, the list of maps with their steps and
 * rewards, the current map index and progress, wormholes, timers, piggy bank and payment data.
 * Every scalar is nullable, so an omitted key reads as null rather than zero or false. It forms
 * the State half of GalacticAdventureProgressResultWithStateDTO. The progress result repeats
 * chips, mapIndex, mapProgress and roundFinished with the same types, so both objects can be read
 * the same way.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.GalacticAdventure.Dto {
  public class GalacticAdventureStateDTO {
    [JsonProperty("campaignId")]
    public long? CampaignId;

    [JsonProperty("chips")]
    public Dictionary<string, int> Chips;

    [JsonProperty("dailyFreeChipType")]
    public string DailyFreeChipType;

    [JsonProperty("dailyFreeChips")]
    public int? DailyFreeChips;

    [JsonProperty("grandPrize")]
    public double? GrandPrize;

    [JsonProperty("headlineName")]
    public string HeadlineName;

    [JsonProperty("headlinePiggyBankInfo")]
    public HeadlinePiggyBankInfoDTO HeadlinePiggyBankInfo;

    [JsonProperty("isHighRollerRoom")]
    public bool? IsHighRollerRoom;

    [JsonProperty("mapIndex")]
    public int? MapIndex;

    [JsonProperty("mapProgress")]
    public double? MapProgress;

    [JsonProperty("maps")]
    public List<GalacticAdventureMapDTO> Maps;

    [JsonProperty("paymentOptionWrapper")]
    public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;

    [JsonProperty("roundFinished")]
    public bool? RoundFinished;

    [JsonProperty("timeToEnd")]
    public long? TimeToEnd;

    [JsonProperty("uncollectedProgress")]
    public double? UncollectedProgress;

    [JsonProperty("wormHoles")]
    public List<WormHoleDTO> WormHoles;
  }
}
