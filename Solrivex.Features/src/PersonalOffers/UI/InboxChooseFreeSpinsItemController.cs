/*
 * Handles an inbox compensation gift where the player picks a machine for free spins. On click it
 * tracks the click, hides the inbox popup, runs ShowChooseFreeSpinsOperation with the gift, and
 * then resets lazily hidden views. If a machine id comes back, it claims the compensation
 * parametrized by that machine and removes the item. It then completes the popup operation with a
 * ForceStartMachine action. With no id, it completes with null.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.ChooseFreeSpins;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.Inapps.ClientEvents;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.Inapps.UI;

namespace Solrivex.Features.PersonalOffers.UI
{
    public class InboxChooseFreeSpinsItemController : BaseInBoxItemViewController<IInboxCompensationView>
    {
        private readonly IInboxClientEvents _inboxClientEvents;
        private readonly InboxPopupController _parentController;
        private readonly IGiftService _giftService;
        private readonly ICompensationHolder _compensationHolder;

        public InboxChooseFreeSpinsItemController(InboxPopupController parentController,IInboxCompensationView view, 
            IInboxClientEvents inboxClientEvents, ICompensationHolder compensationHolder,
            IGiftService giftService) : base(view)
        {
            _inboxClientEvents = inboxClientEvents;
            _parentController = parentController;
            _compensationHolder = compensationHolder;
            _giftService = giftService;
            // For the choose-free-spins view, the close button is disabled and hidden, so the item
            // cannot be closed from there.
            if (View is CompensationFSChooseInboxView chooseInboxView)
            {
                chooseInboxView.CloseBtn.Active = false;
                chooseInboxView.CloseBtn.Hidden = true;
            }
        }

        protected override void OnStart()
        {
            // Passes add and remove delegates together with the handler, so the base class can
            // both attach OnClicked to ButtonClicked and detach it.
            SetupEventHandler(act => View.ButtonClicked += act, act => View.ButtonClicked -= act, OnClicked);
        }

        private async Task OnClicked()
        {
            OnShown();
            _inboxClientEvents.TrackCompensationClicked(View.Gift);
            
            // The inbox popup is hidden before the chooser operation starts, so the chooser shows
            // on its own.
            await _parentController.Operation.Context.ViewContext.Hide(_parentController.View);
            
            // With ConfigureAwait(false), code after this await may resume without the captured
            // synchronization context.
            var machineId =
                 await _parentController.Operation.Context
                    .StartOperation<ShowChooseFreeSpinsOperation>(View.Gift).ConfigureAwait(false);
            
            _parentController.Operation.Context.ViewContext.ResetLazyHidden();

            // A null or empty result from the operation means no machine was chosen.
            if (!string.IsNullOrEmpty(machineId.ResultTask.Result))
            {
                // The chosen id must be a numeric string, since long.Parse throws on anything
                // else.
                var giftsResponse = await _giftService.ParametrizedCompensationById(View.Gift.Id, View.Gift.Type, long.Parse(machineId.ResultTask.Result));

                // When the response is null, the compensation stays in the holder, but the item is
                // still removed and the flow still completes below.
                if (giftsResponse != null)
                {
                    _compensationHolder.ForgetCompensation(View.Gift);
                }
                
                await _parentController.RemoveItem(View, this, false);
                
                // Passes the chosen machine id along with NeedRestart set to true.
                _parentController.Operation.Complete(new FlowActionDescription("ForceStartMachine", null, 
                    (machineId.ResultTask.Result), new System.Collections.Generic.Dictionary<string, object>()
                    {{"NeedRestart", true}}));
            }
            else
            {
                _parentController.Operation.Complete(null);
            }
        }
    }
}
