/*
 * Maps the piggy bank's state: headline text, initial, current and maximum amounts, price and its
 * collectibles. Every scalar is nullable, so absent keys stay null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto {
    public class HeadlinePiggyBankStateDTO {
        [JsonProperty("collectibles")] public List<HeadlinePiggyBankCollectibleDTO> Collectibles;
        [JsonProperty("currentAmount")] public double? CurrentAmount;
        [JsonProperty("headline")] public string Headline;
        [JsonProperty("initialAmount")] public double? InitialAmount;
        [JsonProperty("maxAmount")] public double? MaxAmount;
        [JsonProperty("price")] public double? Price;
    }
}
