using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.LevelMap.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    /// <summary>
    /// Builds the level map's tooltips for features the map opens: contests and challenges have
    /// their own tooltip scenes; other gift types have none.
    /// </summary>
    public class LevelMapItemFactory : IFeatureTooltipFactory
    {
        /// <summary>
        /// How long a headline-open tooltip stays before it hides.
        /// </summary>
        private const int TooltipShowMs = 4000;

        private readonly IViewFactory _viewFactory;

        public LevelMapItemFactory(IViewFactory viewFactory)
        {
            _viewFactory = viewFactory;
        }

        public Node CreateTooltipPanelForFeature(string giftType)
        {
            switch (giftType)
            {
                case "CONTEST_BOOSTER_OPEN":
                    return _viewFactory.CreateView<LevelUpMapTooltipsTooltipContestsViewBase>();
                case "CHALLENGE_OPEN":
                    return _viewFactory.CreateView<LevelUpMapTooltipsTooltipChallengeViewBase>();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Shows the tooltip for a just-opened headline in the placeholder, then hides and removes
        /// it. Types without a tooltip scene show nothing.
        /// </summary>
        public async Task ShowHeadlineOpenTooltip(Node tooltipPlaceholder, string tooltipType, string currencyType)
        {
            var tooltip = CreateTooltipPanelForFeature(tooltipType);
            if (tooltip == null || tooltipPlaceholder == null)
                return;

            tooltip.Initialize();
            ContextMarshaller.Marshal(tooltipPlaceholder.Game, () =>
            {
                tooltipPlaceholder.AddChild(tooltip);
                tooltip.FindById("Modes")?.SendEvent("show_tooltip");
            });
            await Task.Delay(TooltipShowMs).ConfigureAwait(false);
            ContextMarshaller.Marshal(tooltipPlaceholder.Game, () =>
            {
                tooltip.FindById("Modes")?.SendEvent("hide_tooltip");
                tooltipPlaceholder.RemoveChild(tooltip, ComponentRemoveMode.Dispose);
            });
        }
    }
}
