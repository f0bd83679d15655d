using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    /// <summary>
    /// Lobby scroll and multi-feature banner plugin: the high roller plugin with the event tile's
    /// own icon factory; update and view logic come from the base plugin.
    /// </summary>
    public class SnakesAndLaddersPlugin : HrrSnakesAndLaddersPlugin
    {
        private readonly ISnakesAndLaddersManager _featureManager;
        private readonly IClientProperties _clientProperties;

        public SnakesAndLaddersPlugin(ISnakesAndLaddersManager featureManager, IClientProperties clientProperties,
            IViewFactory viewFactory, SnakesAndLaddersResourceLoader featureResourceLoader)
            : base(featureManager, clientProperties, viewFactory, featureResourceLoader)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
        }

        public override ITileIconFactory CreateIconFactory()
        {
            return new SnakesAndLaddersIconFactory(_featureManager, _clientProperties);
        }
    }
}
