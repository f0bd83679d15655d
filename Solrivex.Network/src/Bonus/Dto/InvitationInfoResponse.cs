/*
 * Invitation details with social and invitation types, a nullable per-user bonus, and the invited
 * friends as plain strings.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class InvitationInfoResponse
    {
        [JsonProperty(PropertyName = "socialType")]
        public string SocialType;
        [JsonProperty(PropertyName = "type")]
        public string Type;

        [JsonProperty(PropertyName = "perUserBonus")]
        public double? PerUserBonus;
        /// <summary>
        /// This is null when the key is absent, and the strings are kept as sent.
        /// </summary>
        [JsonProperty(PropertyName = "invitedFriends")]
        public List<string> InvitedFriends;
    }
}
