/*
 * Declares a feature registered under the name "BannerFeature" that supplies BannerPlugin both as
 * its scroll plugin and as its child plugin inside a multi-feature banner.
 */
using System;
using Solrivex.Features.Banners.UI;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.FeaturePlugins.Banner
{
    /// <summary>
    /// Feature plugin for displaying banners.
    /// </summary>
    public class BannersFeature : FeatureBase
    {
        #region Overrides of FeatureBase

        public override string Name => "BannerFeature";

        public override Type ScrollPluginType => typeof(BannerPlugin);

        public override Type MultiFeatureBannerChildPluginType => typeof(BannerPlugin);

        #endregion

    }
}
