/*
 * Body that sends InstallationParams on their own, on top of the BaseRequest fields.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class TrackInstallationRequest : BaseRequest
    {
        [JsonProperty("installationParams")]
        public InstallationParams InstallationParams;
    }
}
