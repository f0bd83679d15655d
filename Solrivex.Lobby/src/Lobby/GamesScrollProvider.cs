/*
 * Creates the lobby's games scroll according to the "arena.machines.view" client property. Only
 * the tiled mode is built: a LobbyScrollNode is resolved from the Autofac scope with the given
 * nodes, sized to the scrolling area, and registered with the favorite-games service. Any other
 * mode throws.
 */
using System;
using Autofac;
using Solrivex.Common.Services;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.FavoriteGames.Services;
using Solrivex.Lobby.Lobby.Carousel;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using MetroLog;
using Solrivex.BaseViews;

namespace Solrivex.Lobby.Lobby {
    public class GamesScrollProvider : IGamesScrollProvider {
        public const string TypeCarousel = "CarouselView";
        public const string TypeTiles = "GridView";

        private readonly IClientProperties _clientProperties;
        private readonly ILifetimeScope _lifetimeScope;
        private readonly ITileModelBuilder _tileModelBuilder;
        private readonly IFavoriteGamesService _favoriteGamesService;

        public GamesScrollProvider(
            IClientProperties clientProperties,
            ILifetimeScope lifetimeScope,
            ITileModelBuilder tileModelBuilder,
            IFavoriteGamesService favoriteGamesService)
        {
            _clientProperties = clientProperties;
            _lifetimeScope = lifetimeScope;
            _tileModelBuilder = tileModelBuilder;
            _favoriteGamesService = favoriteGamesService;
        }

        /// <summary>
        /// leftButton, rightButton, indicatorContainer and gamesView reach LobbyScrollNode
        /// positionally, while scrollingArea only supplies the bounds.
        /// </summary>
        public IGamesScroll CreateScroll(Game game, IContentManager contentManager, ButtonNode leftButton, ButtonNode rightButton,
            Node scrollingArea, Node indicatorContainer, GamesView gamesView)
        {
            if (IsTiledView())
            {
                // Positional parameters bind by constructor argument index 0–5, so their order
                // must match LobbyScrollNode's constructor.
                var scroll = _lifetimeScope.Resolve<LobbyScrollNode>(new PositionalParameter(0, game),
                    new PositionalParameter(1, contentManager),
                    new PositionalParameter(2, leftButton),
                    new PositionalParameter(3, rightButton),
                    new PositionalParameter(4, indicatorContainer),
                    new PositionalParameter(5, gamesView));
                scroll.BoundingRect = scrollingArea.TouchableArea;
                // Touch handling covers exactly the same area as the scroll's bounds.
                scroll.TouchableArea = scroll.BoundingRect;
                // Registering the scroll lets the favorite-games service reach it.
                _favoriteGamesService.LobbyScrollNode = scroll;
                return scroll;
            }
            
            // Reached for "CarouselView" or any other value that is not "GridView".
            throw new NotSupportedException("Carousel is not supported");
        }

        public bool IsTiledView()
        {
            // A missing property defaults to "GridView", so tiles are the default. The comparison
            // is exact and case-sensitive.
            return _clientProperties.Get<string>("arena.machines.view", TypeTiles) == TypeTiles;
        }
    }
}
