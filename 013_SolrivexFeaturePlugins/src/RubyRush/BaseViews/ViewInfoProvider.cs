using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    /// <summary>
    /// Declares the plugin's view info provider; it adds no members of its own.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
    }
}
