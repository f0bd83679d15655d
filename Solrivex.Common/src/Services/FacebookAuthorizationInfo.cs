/*
 * Social authorization payload that pairs the fixed "facebook" network name with the access token
 * supplied by the caller.
 */
namespace Solrivex.Common.Services
{
    public class FacebookAuthorizationInfo : Solrivex.Network.Api.Authorization.Dto.SocialAuthorizationInfo
    {
        private const string NetworkName = "facebook";

        public FacebookAuthorizationInfo(string accessToken)
        {
            SocialNetwork = NetworkName;
            SocialToken = accessToken;
        }
    }
}
