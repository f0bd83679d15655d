using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
    /// <summary>
    /// Empty implementation of the view info provider; any lookup goes entirely through what the
    /// interface itself supplies.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
    }
}
