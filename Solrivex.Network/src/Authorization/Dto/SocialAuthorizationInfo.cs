/*
 * Social network name and token, sent in AuthorizeRequest and UpdateSocialAuthorizationRequest.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class SocialAuthorizationInfo
    {
        [JsonProperty("socialNetwork")]
        public string SocialNetwork;

        [JsonProperty("socialToken")]
        public string SocialToken;
    }
}
