/*
 * Extends the tile carousel so that the games view's background follows the favorite-games page.
 * Touch handling and programmatic scrolling each run their base behaviour first and then call one
 * shared helper with the page the carousel is heading to. The helper sends a state event to the
 * background controller only when the favorites feature is available, the page is not negative,
 * and the event is needed.
 */
using Solrivex.Common.View;
using Solrivex.Features.FavoriteGames.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.Util;

namespace Solrivex.Lobby.Lobby.Carousel
{
    public class LobbyScrollNode : TileScrollNode<TileGameIconView, PageIndicator>
    {
        private readonly GamesView _gamesView;

        private readonly IFavoriteGamesService _favoriteGamesService;

        /// <summary>
        /// Reaching this page index switches the background to its favorites state. Every other
        /// non-negative index switches it back to default.
        /// </summary>
        public const int FavoriteGamePage = 1;

        public LobbyScrollNode(Game game, IContentManager manager,
                               ButtonNode leftButton, ButtonNode rightButton, Node indicatorContainer,
                               GamesView gamesView, IViewFactory viewFactory, ITileScrollContent tileScrollContent,
                               ITileModelBuilder tileModelBuilder, IFavoriteGamesService favoriteGamesService) :
            base(game, manager, tileModelBuilder, leftButton, rightButton, indicatorContainer, viewFactory, tileScrollContent)
        {
            _gamesView = gamesView;
            _favoriteGamesService = favoriteGamesService;

            // This is set only after the base constructor has finished running.
            IsNeedFavoriteGames = true;
        }

        protected override TileGameIconView CreateIconView()
        {
            return base.CreateIconView().WithPlaceHint("game_scroll");
        }

        protected override void OnTouch(AbstractTouchEvent e)
        {
            base.OnTouch(e);

            // TargetPage is read after base touch handling, so the background follows the page the
            // gesture settles on.
            TrySetPageToFavoriteGames(TargetPage);
        }

        public override void ScrollToPage(int page)
        {
            base.ScrollToPage(page);
            // The scroll starts first and the background follows. For example, a call with page 1
            // sends the favorites event.
            TrySetPageToFavoriteGames(page);
        }

        private void TrySetPageToFavoriteGames(int page)
        {
            // When favorites are unavailable, the background is never changed.
            if (!_favoriteGamesService.FavoriteGamesIsAvailable())
            {
                return;
            }

            // Negative pages leave the background as it is.
            if (page < 0)
            {
                return;
            }

            if (page == FavoriteGamePage)
            {
                _gamesView.BgController.SendEventIfNeeded("bgController_to_favoriteGames");
            }
            else
            {
                // Skips the event when the default state is already active, so moving from page 2
                // to page 3 sends nothing.
                if (_gamesView.BgController.AnyActiveState("bgController_default"))
                {
                    return;
                }

                _gamesView.BgController.SendEventIfNeeded("bgController_to_default");
            }
        }
    }
}
