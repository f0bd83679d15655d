/*
 * Binds the generated welcome popup view base to a scene root node and adds no behavior of its
 * own.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.FavoriteGames.UI
{
    public class FavoriteGamesWelcomeView : PopupsLobbyModesPopupsFavoriteGamesWelcomeViewBase
    {
        public FavoriteGamesWelcomeView(Node root) : base(root)
        {
        }
    }
}
