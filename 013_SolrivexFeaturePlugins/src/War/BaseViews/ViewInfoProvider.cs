using Autofac;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    /// <summary>
    /// Has no members, so it only satisfies IViewInfoProvider for the feature's views.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
        public ViewInfoProvider()
        {
        }
    }
}
