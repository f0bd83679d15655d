/*
 * Maps a compensation record from JSON: id, type, receiver, start and end values, a
 * string-to-string parameter map, an inbox resource and its gifts.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
    public class CompensationDTO
    {
        [JsonProperty("additionalParams")] public Dictionary<string, string> AdditionalParams;
        [JsonProperty("end")] public long? End;
        /// <summary>
        /// Elements use the smaller CompensationsGiftDTO type, not CompensationGiftDTO.
        /// </summary>
        [JsonProperty("gifts")] public List<CompensationsGiftDTO> Gifts;
        [JsonProperty("id")] public long? Id;
        [JsonProperty("inboxResource")] public string InboxResource;
        [JsonProperty("receiverUserId")] public long? ReceiverUserId;
        [JsonProperty("start")] public long? Start;
        [JsonProperty("type")] public string Type;
        
    }
}
