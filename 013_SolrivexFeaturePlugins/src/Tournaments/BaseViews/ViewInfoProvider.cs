using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
    /// <summary>
    /// Has no members of its own; it exists only to supply an IViewInfoProvider implementation for
    /// the tournament views.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
        public ViewInfoProvider()
        {
        }
    }
}
