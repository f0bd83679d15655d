using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.HighRollerRoom.UI;
using Solrivex.Lobby.Lobby.Carousel;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.HighRollerRoom
{
    /// <summary>
    /// Paged tile scroll for premium tiles with centered page indicators.
    /// </summary>
    public class HighRollerScrollNode : TileScrollNode<HighRollerTileGameIconView, PageIndicator>
    {
        protected override IIndicatorsController CreateIndicatorsController()
        {
            var controller = base.CreateIndicatorsController();
            controller.PageIndicatorsCentered = true;
            return controller;
        }

        protected override HighRollerTileGameIconView CreateIconView()
        {
            return base.CreateIconView().WithPlaceHint("game_scroll");
        }
    }
}
