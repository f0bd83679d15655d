#pragma warning disable 1591
using Solrivex.Common.General;
using Solrivex.Common.View;
using UIInfo;

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    /// <summary>
    /// Empty implementation of IViewInfoProvider; it supplies no view info of its own.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {

        public ViewInfoProvider() { }

    }

}
#pragma warning restore 1591
