/*
 * Invitation details: invited friend identifiers, an optional per-user bonus amount, and social
 * type and type strings.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class InvitationInfoDTO
    {
        [JsonProperty("invitedFriends")]
        public List<string> InvitedFriends;

        /// <summary>
        /// Nullable, so a response without perUserBonus leaves null rather than 0.
        /// </summary>
        [JsonProperty("perUserBonus")]
        public double? PerUserBonus;

        [JsonProperty("socialType")]
        public string SocialType;

        [JsonProperty("type")]
        public string Type;

    }

}
