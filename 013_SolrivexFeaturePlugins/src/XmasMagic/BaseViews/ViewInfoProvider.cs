using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    public partial class ViewInfoProvider : IViewInfoProvider
    {
        /// <summary>
        /// Empty constructor; the partial class supplies the rest.
        /// </summary>
        public ViewInfoProvider()
        {
        }
    }
}
