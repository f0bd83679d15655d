/*
 * Competition info popup view; it adds nothing to its generated base view.
 */
using Solrivex.Features.Competitions.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Competitions.UI
{
    public class CompetitionInfoView : SolrivexChallengePopupsInfoPopupViewBase
    {
        public CompetitionInfoView(Node root) : base(root)
        {
        }
    }
}
