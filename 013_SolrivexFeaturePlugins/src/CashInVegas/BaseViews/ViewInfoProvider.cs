using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    /// <summary>
    /// Empty implementation that fills the IViewInfoProvider slot.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
    }
}
