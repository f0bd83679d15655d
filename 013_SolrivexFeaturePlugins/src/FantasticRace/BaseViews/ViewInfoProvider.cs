using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    /// <summary>
    /// Registered as the view info provider for this feature; it carries no state and adds nothing
    /// to the interface.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
        public ViewInfoProvider()
        {
        }
    }
}
