/*
 * Congratulations popup view that adds nothing to its base view.
 */
using Pulse.Scene;
using Solrivex.BaseViews.Popups;

namespace Solrivex.Features.HighRollerRoom.UI
{
    public class HighRollerCongratsView : PopupsLobbyModesPopupsGamesUnlockedViewBase
    {
        public HighRollerCongratsView(Node root) : base(root)
        {
        }
    }
}
