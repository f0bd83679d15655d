using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    /// <summary>
    /// Adds nothing to the interface.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
    }
}
