/*
 * Gift list page: GiftDTO entries, a separate total count, and asked, asking and sent lists of id
 * strings.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using System.Collections.Generic;
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class GiftListDTO
    {
        [JsonProperty("askedList")]
        public List<string> AskedList;

        [JsonProperty("askingList")]
        public List<string> AskingList;

        [JsonProperty("gifts")]
        public List<GiftDTO> Gifts;

        [JsonProperty("sentList")]
        public List<string> SentList;

        [JsonProperty("totalGiftsCount")]
        public int? TotalGiftsCount;
    }
}
