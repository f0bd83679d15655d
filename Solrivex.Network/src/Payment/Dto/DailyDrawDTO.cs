/*
 * Daily draw state returned with a finished purchase: campaign, ticket count and price, user, a
 * resource URI and two long time values.
 */
using Newtonsoft.Json;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class DailyDrawDTO
    {
        [JsonProperty("campaignId")]
        public int? CampaignId;
        [JsonProperty("lastUpdateTime")]
        public long? LastUpdateTime;
        [JsonProperty("resourceUri")]
        public string ResourceUri;
        [JsonProperty("ticketPrice")]
        public double? TicketPrice;
        /// <summary>
        /// A long, unlike the int campaign id, so counts beyond the int range still parse.
        /// </summary>
        [JsonProperty("ticketsCount")]
        public long? TicketsCount;
        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;
        [JsonProperty("userId")]
        public long? UserId;
    }
}
