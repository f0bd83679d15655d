/*
 * Carries authorization data as plain public fields that Newtonsoft.Json reads or writes under the
 * JsonProperty key above each one. The class holds no logic and no checks, so any field may be
 * null after reading JSON that lacks its key.
 */
namespace Solrivex.Network.Api.Authorization.Dto
{
    using System.Collections.Generic;
    using Solrivex.Network.Api.Common.Dto;

    using Newtonsoft.Json;

    public class AuthorizationInfo
    {
        /// <summary>
        /// Nullable, so an absent authId stays null instead of reading as zero.
        /// </summary>
        [JsonProperty("authId")]
        public long? AuthId;

        [JsonProperty("authorizationKey")]
        public string AuthorizationKey;

        [JsonProperty("authorizationType")]
        public string AuthorizationType;

        [JsonProperty("clientConfigProperties")]
        public List<ClientConfigProperty> ClientConfigProperties;

        [JsonProperty("clientProperties")]
        public List<ClientProperty> ClientProperties;

        [JsonProperty("firstAuth")]
        public bool? FirstAuth;

        [JsonProperty("newUser")]
        public User NewUser;

        [JsonProperty("previousUser")]
        public User PreviousUser;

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
