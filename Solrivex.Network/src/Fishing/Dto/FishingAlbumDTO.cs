/*
 * Deserialized album with its card list, prize amount and rewarded flag; every field is nullable,
 * so an absent JSON key leaves it null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fishing.Dto
{
    public class FishingAlbumDTO
    {
        [JsonProperty("cards")]        public List<FishingCardDTO> Cards;
        [JsonProperty("prize")]        public double? Prize;
        [JsonProperty("rewarded")]     public bool? Rewarded;
    }
}
