/*
 * Binds the round-complete popup's generated base view to a scene root node.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.ChiliChase.UI
{
    public class RewardChiliRoundView : PopupsChiliChasePopupsRoundCompleteViewBase
    {
        public RewardChiliRoundView(Node root) : base(root)
        {
        }
    }
}
