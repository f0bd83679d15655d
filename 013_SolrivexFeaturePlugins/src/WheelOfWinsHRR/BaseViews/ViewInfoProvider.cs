using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    /// <summary>
    /// Empty implementation of IViewInfoProvider; adds no members of its own.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
    }
}
