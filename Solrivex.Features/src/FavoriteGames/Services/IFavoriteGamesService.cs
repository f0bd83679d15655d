/*
 * Declares favorite games control: a settable lobby scroll, switching to the favorites page, an
 * availability check and per-user tracking of the welcome popup.
 */
using Solrivex.Features.Common.GameIconsScroll;

namespace Solrivex.Features.FavoriteGames.Services
{
    public interface IFavoriteGamesService
    {
        IGamesScroll LobbyScrollNode { get; set; }

        void SetToFavoriteGamesPage();

        bool FavoriteGamesIsAvailable();
        
        bool WelcomePopupIsEnabled { get; }

        bool WelcomePopupIsShownForCurrentUser();
        
        void MakeWelcomePopupIsShownForCurrentUser();
    }
}
