/*
 * Handles an inbox entry for a machine named by View.Machine. A click raises Shown and tracks
 * BGClicked or FSClicked, depending on IsBonusGame. It then completes the parent popup's operation
 * with a ForceStartMachine action carrying that machine's id.
 */
using Solrivex.Common.Flows;
using Solrivex.Features.Inapps.ClientEvents;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.UplayedFeatures.UI;

namespace Solrivex.Features.UplayedFeatures.UI
{
    public class NotComplitedItemViewController : BaseInBoxItemViewController<INotComplitedItemView>
    {
        private readonly IInboxClientEvents _inboxClientEvents;
        private readonly InboxPopupController _parentController;

        public NotComplitedItemViewController(InboxPopupController parentController ,INotComplitedItemView notComplitedItemView, IInboxClientEvents inboxClientEvents)
            : base(notComplitedItemView)
        {
            _parentController = parentController;
            _inboxClientEvents = inboxClientEvents;
        }

        protected override void OnStart()
        {
            // The click handler is synchronous, so the Action overload is used rather than the
            // Func<Task> one.
            SetupActionEventHandler(
                act => View.ButtonClicked += act,
                act => View.ButtonClicked -= act,
                OnNotCompletedClicked);
        }

        private void OnNotCompletedClicked()
        {
            OnShown();
            var section = View.IsBonusGame
                ? UnplayedFeaturesName.BGClicked
                : UnplayedFeaturesName.FSClicked;
            _inboxClientEvents.TrackUnplayedFeature(section, View.Machine.Id);
            // Completing the parent operation hands the ForceStartMachine action and machine id to
            // whatever runs that operation; Closed is not raised here.
            _parentController.Operation.Complete(new FlowActionDescription("ForceStartMachine", null, View.Machine.Id));

        }
    }
}
