/*
 * Runs the Chili Chase CRM popup. Initialization reports a display event, shows the view's mode
 * and wires the OK and close buttons. Either button reports its own event and then completes the
 * owning operation with the empty VoidType result, which ends the popup.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Features.ChiliChase.ClientEvents;

namespace Solrivex.Features.ChiliChase.UI
{
    public class ChiliChaseCrmController : OperationControllerBase<ChiliChaseCrmOperation, ChiliChaseCrmView>
    {
        private readonly IChiliChaseClientEvents _chiliChaseClientEvents;
        
        public ChiliChaseCrmController(ChiliChaseCrmView view, ChiliChaseCrmOperation operation, IChiliChaseClientEvents chiliChaseClientEvents) : base(view, operation)
        {
            _chiliChaseClientEvents = chiliChaseClientEvents;
        }
        
        protected override void OnInitialize()
        {
            // The display event is sent first, before base initialization and before any button
            // handler is attached.
            _chiliChaseClientEvents.Inapp(ChiliInappValue.Displayed);
            
            base.OnInitialize();
            View.Modes_show_Sync(true);

            // Each handler gets both a subscribe and an unsubscribe lambda, so the base can attach
            // it to the view event and detach it later.
            SetupActionEventHandler(act => View.OkBtnClicked += act, act => View.OkBtnClicked -= act, OkClicked);
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, CloseClicked);
        }
        
        private void CloseClicked()
        {
            _chiliChaseClientEvents.Inapp(ChiliInappValue.Closed);
            
            Operation.Complete(VoidType.Value);
        }
        
        private void OkClicked()
        {
            _chiliChaseClientEvents.Inapp(ChiliInappValue.Ok);
            
            Operation.Complete(VoidType.Value);
        }
    }
}
