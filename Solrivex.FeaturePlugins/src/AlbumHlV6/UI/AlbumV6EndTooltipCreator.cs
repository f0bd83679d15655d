using Solrivex.Common.View;
using Solrivex.FeaturePlugins.AlbumHlV6.BaseViews;
using Solrivex.Features.Toasts;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    /// <summary>
    /// Builds the album's end-of-season tooltip for the toast that tells the album is over.
    /// </summary>
    public class AlbumV6EndTooltipCreator : IEndTooltipCreator
    {
        private readonly IViewFactory _viewFactory;

        public AlbumV6EndTooltipCreator(IViewFactory viewFactory)
        {
            _viewFactory = viewFactory;
        }

        public Node CreateEndToolTip()
        {
            var endTooltip = _viewFactory.CreateView<AlbumHl_panelTooltipEndViewBase>();
            endTooltip.Initialize();
            // Same states the panel sends when the season has ended.
            endTooltip.endTooltip_show_regular_end();
            endTooltip.tooltip_show_tooltip();
            return endTooltip;
        }
    }
}
