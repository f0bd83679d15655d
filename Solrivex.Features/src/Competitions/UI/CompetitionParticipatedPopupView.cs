/*
 * Binds a scene root node to the generated participated-popup base view and adds no behavior of
 * its own.
 */
using Solrivex.Features.Competitions.BaseViews;
using Pulse.Scene;

namespace Solrivex.Features.Competitions.UI
{
    public class CompetitionParticipatedPopupView : SolrivexChallengePopupsParticipatedPopupsViewBase
    {
        public CompetitionParticipatedPopupView(Node root)
            : base(root)
        {
        }
    }
}
