/*
 * Scroll node for the high roller room games, built on the generic tile scroll with high roller
 * tile views. It centers the page indicators and gives every icon view the game_scroll place hint.
 * Its content comes from calling the injected factory with true.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.HighRollerRoom.UI;
using Solrivex.Lobby.Lobby.Carousel;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.HighRollerRoom
{
    public class HighRollerScrollNode : TileScrollNode<HighRollerTileGameIconView, PageIndicator>
    {
        /// <summary>
        /// The first five arguments come positionally from HighRollerRoomLobbyView; the content is
        /// made for the high roller room.
        /// </summary>
        public HighRollerScrollNode(Game game, IContentManager manager, ButtonNode leftButton, ButtonNode rightButton,
            Node indicatorContainer, IViewFactory viewFactory, Func<bool, ITileScrollContent> tileScrollContentFactory,
            ITileModelBuilder tileModelBuilder) :
            base(game, manager, tileModelBuilder, leftButton, rightButton, indicatorContainer, viewFactory, tileScrollContentFactory(true))
        {
        }

        protected override IIndicatorsController CreateIndicatorsController()
        {
            var controller = base.CreateIndicatorsController();
            // Only the centering is changed; the rest of the controller comes from the base class.
            controller.PageIndicatorsCentered = true;
            return controller;
        }

        protected override HighRollerTileGameIconView CreateIconView()
        {
            // The hint is added to each view the base class creates.
            return base.CreateIconView().WithPlaceHint("game_scroll");
        }
    }
}
