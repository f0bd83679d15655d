/*
 * A card win: the card number, its reward amount and Positions, a list of lists of Position
 * grouped into inner lists as the JSON gives them.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ValdaRia.Dto
{
    public class WinCard
    {
        [JsonProperty("cardNumber")]
        public int? CardNumber;

        [JsonProperty("positions")]
        public List<List<Position>> Positions;

        [JsonProperty("rewardAmount")]
        public double? RewardAmount;
    }
}
