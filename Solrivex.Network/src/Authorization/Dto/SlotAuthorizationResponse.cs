/*
 * Full slot authorization reply: the authorization info plus a lobby configuration, serialized as
 * slotGameLobbyConfig.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class SlotAuthorizationResponse
    {
        [JsonProperty("authorizationInfo")]
        public AuthorizationInfoDTO AuthorizationInfo;

        [JsonProperty("slotGameLobbyConfig")]
        public GameLobbyConfigResponse SlotGameLobbyConfig;
    }
}
