using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary>
    /// Has no members of its own beyond the constructor.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
        public ViewInfoProvider()
        {
            
        }
    }
}
