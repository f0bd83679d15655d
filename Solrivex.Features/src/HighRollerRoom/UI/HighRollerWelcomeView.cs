/*
 * Welcome popup view; all its behavior comes from the base view.
 */
using Pulse.Scene;
using Solrivex.BaseViews.Popups;

namespace Solrivex.Features.HighRollerRoom.UI
{
    public class HighRollerWelcomeView : PopupsLobbyModesPopupsWelcomeViewBase
    {
        public HighRollerWelcomeView(Node root) : base(root)
        {
        }
    }
}
