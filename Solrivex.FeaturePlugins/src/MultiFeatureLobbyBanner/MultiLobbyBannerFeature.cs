/*
 * Registers the multi-feature lobby banner with the feature system, exposing
 * MultiFeatureLobbyBannerPlugin as its tile scroll plugin.
 */
using System;

using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.MultiFeatureLobbyBanner.UI;

namespace Solrivex.FeaturePlugins.MultiFeatureLobbyBanner
{
    public class MultiLobbyBannerFeature : FeatureBase
    {
        public override string Name => "MultiLobbyBanner";

        public override Type ScrollPluginType => typeof(MultiFeatureLobbyBannerPlugin);
    }
}
