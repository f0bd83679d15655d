using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public partial class ViewInfoProvider : IViewInfoProvider
    {
    }
}
