/*
 * Controls the Chili Chase info popup. It reports when the popup is shown, wires the page-toggle
 * and close buttons, and fills the view from the current service state. With no state it completes
 * at once. The toggle button flips between page 0 and page 1, and each flip reports which page is
 * being opened.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Features.ChiliChase.ClientEvents;
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Network.Api.ChallengeCampaign.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ChiliChase.UI
{
    public class ChiliChaseInfoController : OperationControllerBase<ChiliChaseInfoOperation, ChiliChaseInfoView>
    {
        private readonly IChiliChaseService _chiliChaseService;
        private readonly IChiliChaseClientEvents _chiliChaseClientEvents;
        
        public ChiliChaseInfoController(ChiliChaseInfoView view, ChiliChaseInfoOperation operation, IChiliChaseService chiliChaseService, IChiliChaseClientEvents chiliChaseClientEvents) : base(view, operation)
        {
            _chiliChaseService = chiliChaseService;
            _chiliChaseClientEvents = chiliChaseClientEvents;
        }
        
        /// <summary>
        /// Handlers are attached before the state check, so they are already in place when a null
        /// state completes the operation straight away.
        /// </summary>
        protected override void OnInitialize()
        {
            _chiliChaseClientEvents.InfoPopup(ChiliInfoEventValue.Displayed);
            SetupActionEventHandler(act => View.ChangePageBtnClicked += act, act => View.ChangePageBtnClicked -= act, ChangePageClicked);
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, CloseBtnClicked);
            
            var state = _chiliChaseService.State;
            if (state == null)
            {
                // Completing here skips View.Setup, so the view is never filled with a null state.
                Operation.Complete(VoidType.Value);
                return;
            }
            
            View.Setup(state);
        }
        
        private void CloseBtnClicked()
        {
            _chiliChaseClientEvents.InfoPopup(ChiliInfoEventValue.Closed);
            
            Operation.Complete(VoidType.Value);
        }
        
        /// <summary>
        /// The view's current page decides the direction. From page 0 it reports InfoPage and moves
        /// to page 1 with the back-style button. From any other page it reports MainPage and
        /// returns to page 0.
        /// </summary>
        private void ChangePageClicked()
        {
            if (View.IsPage0())
            {
                _chiliChaseClientEvents.InfoPopup(ChiliInfoEventValue.InfoPage);
                View.Modes_page_1_Sync(true); 
                View.ChangePageBtn_upBack_Sync(true);
            }
            else
            {
                _chiliChaseClientEvents.InfoPopup(ChiliInfoEventValue.MainPage);
                View.Modes_page_0_Sync(true);
                View.ChangePageBtn_up_Sync(true);
            }
        }
    }
}
