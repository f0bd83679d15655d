using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
    // ReSharper disable once UnusedMember.Global
    public class ViewInfoProvider : IViewInfoProvider
    {

    }
}
