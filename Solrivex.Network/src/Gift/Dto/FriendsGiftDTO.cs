/*
 * Groups friend gift entries into received and sent lists, each deserialized into its own DTO
 * shape.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using System.Collections.Generic;
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class FriendsGiftDTO
    {
        [JsonProperty("receiveGifts")]
        public List<FriendsReceiveGiftDTO> ReceiveGifts;

        [JsonProperty("sendGifts")]
        public List<FriendsSendGiftDTO> SendGifts;
    }
}
