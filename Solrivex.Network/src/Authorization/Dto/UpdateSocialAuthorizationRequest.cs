/*
 * Body that sends updated SocialAuthorizationInfo on top of the BaseRequest fields.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class UpdateSocialAuthorizationRequest : BaseRequest
    {
        [JsonProperty("socialInfo")]
        public SocialAuthorizationInfo SocialInfo;
    }
}
