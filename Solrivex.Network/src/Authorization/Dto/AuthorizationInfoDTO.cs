/*
 * JSON shape of an authorization result, carried as AuthorizationInfo in SlotAuthorizationResponse
 * and LightWeightSlotAuthorizationResponse. Value fields are nullable, so a property missing from
 * the reply stays null rather than becoming 0 or false.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class AuthorizationInfoDTO
    {
        [JsonProperty("authId")]
        public long? AuthId;

        [JsonProperty("authorizationKey")]
        public string AuthorizationKey;

        [JsonProperty("authorizationType")]
        public string AuthorizationType;

        [JsonProperty("clientConfigProperties")]
        public List<ClientConfigPropertyDTO> ClientConfigProperties;

        [JsonProperty("clientProperties")]
        public List<ClientPropertyDTO> ClientProperties;

        [JsonProperty("firstAuth")]
        public bool? FirstAuth;

        [JsonProperty("jwt")]
        public string Jwt;

        [JsonProperty("newUser")]
        public UserDTO NewUser;

        [JsonProperty("platformId")]
        public string PlatformId;

        /// <summary>
        /// PreviousUser and NewUser are separate UserDTO values, and either stays null when the
        /// reply omits it.
        /// </summary>
        [JsonProperty("previousUser")]
        public UserDTO PreviousUser;

        [JsonProperty("serverTs")]
        public long? ServerTs;

        [JsonProperty("session")]
        public string Session;

        [JsonProperty("socialToken")]
        public string SocialToken;

        [JsonProperty("userId")]
        public string UserId;
    }
}
