using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    /// <summary>
    /// Adds nothing to IViewInfoProvider; it exists so the Halloween views have a provider type of
    /// their own.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
    }
}
