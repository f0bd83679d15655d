using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews {
    public class ViewInfoProvider : IViewInfoProvider
    {
        /// <summary>
        /// Holds no state; it exists so the type can be resolved wherever an IViewInfoProvider is
        /// required.
        /// </summary>
        public ViewInfoProvider()
        {
        }
    }
}
