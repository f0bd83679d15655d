/*
 * Plinko tile plugin variant that keeps all of PlinkoPlugin's behaviour and changes only which
 * icon factory the tile scroll receives.
 */
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Plinko.Dto;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class HrrPlinkoPlugin : PlinkoPlugin
    {
        public HrrPlinkoPlugin(IPlinkoService plinkoService, IClientProperties clientProperties, PlinkoResourceLoader plinkoResourceLoader)
            : base(plinkoService, clientProperties, plinkoResourceLoader )
        {
        }

        /// <summary>
        /// Gets the same service and client properties as the base factory, but builds
        /// HrrPlinkoIconFactory instead.
        /// </summary>
        public override ITileIconFactory CreateIconFactory()
        {
            return new HrrPlinkoIconFactory(PlinkoService, ClientProperties);
        }
    }
}
