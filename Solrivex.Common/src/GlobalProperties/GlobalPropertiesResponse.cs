using Solrivex.Network.Api.Authorization.Dto;

namespace Solrivex.Common.GlobalProperties
{
    /// <summary>
    /// The GlobalProperties response.
    /// </summary>
    public class GlobalPropertiesResponse : ClientPropertiesResponse
    {
    }
}
