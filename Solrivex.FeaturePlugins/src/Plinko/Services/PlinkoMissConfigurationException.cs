/*
 * Wraps a ServerException as a distinct Plinko misconfiguration error; PlinkoService.Refresh
 * catches and logs it rather than letting it propagate.
 */
using Solrivex.Common.Network.Exceptions;
using Solrivex.Network.Api;

namespace Solrivex.FeaturePlugins.Plinko.Services
{
    public class PlinkoMissConfigurationException : BaseApiException
    {
        public PlinkoMissConfigurationException(ServerException e) : base(e)
        {
        }
    }
}
