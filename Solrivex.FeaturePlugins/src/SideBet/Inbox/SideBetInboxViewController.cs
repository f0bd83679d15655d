/*
 * Controller for one side-bet inbox item. On construction it shows the title of the item's
 * machine, and on start it logs a "displayed" popup event and subscribes to the item's button. A
 * click completes the parent inbox operation with a "ForceStartMachine" step for that machine.
 */
using Solrivex.Common.Flows;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.FeaturePlugins.SideBet.ClientEvents;
using Solrivex.FeaturePlugins.SideBet.Services;
using Solrivex.Common.Services;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.Inapps.UI;

namespace Solrivex.FeaturePlugins.SideBet.Inbox
{
    public class SideBetInboxViewController : BaseInBoxItemViewController<ISideBetInboxView>
    {
        private readonly InboxPopupController _parentController;
        private readonly ISideBetClientEvents _clientEvents;

        public SideBetInboxViewController(InboxPopupController parentController, ISideBetInboxView view, 
            ISideBetClientEvents clientEvents, ILobbyArenaHolder lobbyArenaHolder)
            : base(view)
        {
            _parentController = parentController;
            _clientEvents = clientEvents;

            // MachineId must already be set on the view at this point; an unknown machine leaves
            // the slot name text null.
            var machine = lobbyArenaHolder.GetMachineById(view.MachineId);
            view.SlotName.Text = machine?.Title;
        }

        protected override void OnStart()
        {
            base.OnStart();
            _clientEvents.PopupEvent(SideBetPopupName.InboxItem, SideBetPopupEventValue.Displayed,
                $"machine_id:{View.MachineId}");
            // The add and remove delegates for ButtonClicked are passed along with the handler
            // PlayClicked.
            SetupActionEventHandler(act => View.ButtonClicked += act, act => View.ButtonClicked -= act, PlayClicked);
        }

        private void PlayClicked()
        {
            OnShown();
            // OnShown runs before the inbox operation completes. For a view whose MachineId is
            // "42", the result is FlowActionDescription("ForceStartMachine", null, "42").
            _parentController.Operation.Complete(new FlowActionDescription("ForceStartMachine", null, View.MachineId)
);
        }
    }
}
