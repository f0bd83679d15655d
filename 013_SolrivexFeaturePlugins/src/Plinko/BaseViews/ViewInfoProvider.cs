using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
    /// <summary>
    /// Empty implementation; the plug-in contributes no view info of its own.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
    }
}
