/*
 * Result pairing a list of sender strings with the UpdatedUserDTO from the same JSON object.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using System.Collections.Generic;
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class CollectUserGiftsResultDTO
    {
        [JsonProperty("senders")]
        public List<string> Senders;

        [JsonProperty("user")]
        public UpdatedUserDTO User;
    }
}
