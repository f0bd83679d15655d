using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.TurboWins.BaseViews
{
    /// <summary>
    /// Empty implementation of IViewInfoProvider; adds no members of its own.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
    }
}
