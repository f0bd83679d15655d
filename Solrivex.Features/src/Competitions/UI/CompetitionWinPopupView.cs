/*
 * Win popup view with a sharing checkbox. ShowSharingCheckbox sends "up" to the checkbox's state
 * machine before setting Down, and SharingChecked reads Down back.
 */
using Solrivex.Features.Competitions.BaseViews;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.Competitions.UI
{
    public class CompetitionWinPopupView : SolrivexChallengePopupsWinViewBase
    {
        public bool SharingChecked => ShareChb.Down;

        public CompetitionWinPopupView(Node root) : base(root)
        {

        }

        public void ShowSharingCheckbox(bool isEnabled)
        {
            ShareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            ShareChb.Down = isEnabled;
        }
    }
}
