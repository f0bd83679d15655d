/*
 * Creates the multi-feature banner tile for a page as a standalone icon when the feature's client
 * property is on, collecting one icon from each child plugin's factory.
 */
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Common.UI.Common;
using Pulse.Scene;
using System.Collections.Generic;
using ILifetimeScope = Autofac.ILifetimeScope;

namespace Solrivex.FeaturePlugins.MultiFeatureLobbyBanner.UI
{
    public class MultiFeatureLobbyIconFactory : OncePerPageIconFactory
    {
        public override TileIconFactoryType FactoryType => TileIconFactoryType.StandaloneIconOnlyFactory;

        private readonly IClientProperties _clientProperties;
        private readonly IList<ITileScrollPlugin> _childIconPlugins;

        public MultiFeatureLobbyIconFactory(IClientProperties clientProperties, IList<ITileScrollPlugin> childIconPlugins)
        {
            _clientProperties = clientProperties;
            _childIconPlugins = childIconPlugins;
        }

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            if (!_clientProperties.Get<bool>("features.multiFeatureLobbyBanner.enabled", false))
                return null;

            // create icon
            var childIcons = new Dictionary<ITileScrollPlugin, TileIconBase>();

            foreach (var plugin in _childIconPlugins)
            {
                var iconFactory = plugin?.CreateIconFactory();
                var icon = iconFactory?.CreateIcon(page);

                if (icon != null)
                {
                    // Keyed by plugin, so each plugin contributes at most one icon and can later
                    // build its own view from it.
                    childIcons[plugin] = icon;
                }
            }

            // A banner is made only when at least two child plugins produce an icon. With one icon
            // or none, it returns null and marks the page as having no banner.
            var tileIcon = childIcons.Count > 1 ? new TileIconMultiFeatureLobbyBanner(childIcons) : null;

            page.ContainsMultiFeatureBanner = tileIcon != null;
            return tileIcon;
        }
    }
}
