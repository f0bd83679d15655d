/*
 * Flow action "favorite_games_welcome" shows the favorite games welcome popup once per user. It
 * returns early unless the feature is available, the popup is enabled, and the user has not seen
 * it yet. Once the popup operation completes, it scrolls the lobby to the favorites page and
 * records the user as having seen the popup.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.FavoriteGames.Services;
using Solrivex.Features.FavoriteGames.UI;

namespace Solrivex.Features.FavoriteGames.Actions
{
    [FlowAction("favorite_games_welcome")]
    public class ShowFavoriteGamesWelcomePopupAction : IFlowAction
    {
        private readonly IFavoriteGamesService _favoriteGamesService;

        public ShowFavoriteGamesWelcomePopupAction(IFavoriteGamesService favoriteGamesService)
        {
            _favoriteGamesService = favoriteGamesService;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if(!_favoriteGamesService.FavoriteGamesIsAvailable() 
               || !_favoriteGamesService.WelcomePopupIsEnabled 
               || _favoriteGamesService.WelcomePopupIsShownForCurrentUser())
                return;

            // The shown flag is saved only after this await returns. If the operation throws, the
            // flag stays unset and the popup can be offered again.
            await environment.Context.StartOperation<FavoriteGamesWelcomeOperation>().ConfigureAwait(false);
            _favoriteGamesService.SetToFavoriteGamesPage();
            _favoriteGamesService.MakeWelcomePopupIsShownForCurrentUser();
        }
    }
}
