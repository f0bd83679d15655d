/*
 * Tile scroll plugin for the multi-feature banner. On construction, it resolves from the Autofac
 * scope a child plugin for every feature that declares a MultiFeatureBannerChildPluginType, and it
 * hands these to the icon factory. It builds the banner view by asking each child plugin to create
 * the view for its own icon.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autofac;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Common.UI;
using Solrivex.Features.FeatureSystem;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.MultiFeatureLobbyBanner.UI
{
    public class MultiFeatureLobbyBannerPlugin : ITileScrollPlugin
    {
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = (a) => { };

        private readonly IViewFactory _viewFactory;
        private readonly IFeatureFactory _featureFactory;
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IClientProperties _clientProperties;
        private readonly IList<ITileScrollPlugin> _childPlugins;

        public MultiFeatureLobbyBannerPlugin(IViewFactory viewFactory, IFeatureFactory featureFactory
            , ILifetimeScope lifetimeScope, IClientProperties clientProperties)
        {
            _viewFactory = viewFactory;
            _featureFactory = featureFactory;
            _lifetimeScope = lifetimeScope;
            _clientProperties = clientProperties;

            _childPlugins = _featureFactory.GetFeatures()
                .Where(f => f.MultiFeatureBannerChildPluginType != null)
                .Select(f => _lifetimeScope.Resolve(f.MultiFeatureBannerChildPluginType) as ITileScrollPlugin)
                .ToList();
        }

        public ITileIconFactory CreateIconFactory()
        {
            return new MultiFeatureLobbyIconFactory(_clientProperties, _childPlugins);
        }

        public bool UpdateIfCan(TileModel newModel, List<BaseNode> currentViews)
        {
            // Always returns true.
            return true;
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (tileIcon is TileIconMultiFeatureLobbyBanner multiBanner)
            {
                var bannerView = _viewFactory.CreateView<MultiFeatureBannerIcon>();
                if (bannerView != null)
                {
                    bannerView.Page = page.Number;
                    // Child views follow the dictionary's enumeration order. A child plugin may
                    // return null, which the banner skips when rotating.
                    bannerView.ChildIcons = multiBanner.ChildIcons.Select(
                            pair => pair.Key.CreateViewForIcon(pair.Value, page))
                        .ToList();
                }

                return bannerView;
            }

            // Any other tile icon type gets null.
            return null;
        }
    }
}
