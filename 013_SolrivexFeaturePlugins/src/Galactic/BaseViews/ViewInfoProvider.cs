using Solrivex.Common.View;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    public class ViewInfoProvider : IViewInfoProvider
    {
        public ViewInfoProvider()
        {
        }
    }
}
