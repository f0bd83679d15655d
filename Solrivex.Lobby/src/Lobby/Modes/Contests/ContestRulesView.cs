/*
 * Contest rules popup view, adding nothing to the base view of its root.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.Contests
{
    public class ContestRulesView : PopupsPopupsContestRulesViewBase
    {
        public ContestRulesView(Node root) : base(root)
        {
        }
    }
}
