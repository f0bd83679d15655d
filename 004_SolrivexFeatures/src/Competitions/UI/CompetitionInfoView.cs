using Solrivex.Features.Competitions.BaseViews;
using Pulse;
using Pulse.Scene;
using Pulse.Scene.Abstractions;
using Pulse.Scene.BaseNodes;
using Common.Views.Helpers;

namespace Solrivex.Features.Competitions.UI
{
    /// <summary>
    /// Binds the info popup scene. It adds no behaviour.
    /// </summary>
    public class CompetitionInfoView : SolrivexChallengePopupsInfoPopupViewBase
    {
        public CompetitionInfoView(Node root) : base(root)
        {
        }
    }
}
