/*
 * Drives a paged info popup in which the Back and Next buttons step through pages 0 to 4 by
 * sending transition events to the view's page state machine, and the close button completes the
 * operation. The handlers are wired in OnInitialize through SetupActionEventHandler, which
 * receives both the subscribe and unsubscribe lambdas.
 */
using System;
using System.Linq;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Pulse;

namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    public class FarmInfoController : OperationControllerBase<FarmInfoOperation, FarmInfoView>
    {
        public FarmInfoController(FarmInfoView view, FarmInfoOperation operation) : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupActionEventHandler(act => View.nextClicked += act, act => View.nextClicked -= act, NextClicked);
            SetupActionEventHandler(act => View.backClicked += act, act => View.backClicked -= act, BackClicked);
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            
            View.Modes_show();
        }

        private void BackClicked()
        {
            // Reading the state machine and sending the event both happen inside Marshal on
            // View.Game's context.
            Pulse.ContextMarshaller.Marshal(View.Game, () =>
            {
                var page = GetCurrentPage();
                // Page 0 is the first page, so Back does nothing there; from page 3 it sends
                // page_3_2.
                if (page == 0)
                    return;
                View.Page.SendEvent($"page_{page}_{page - 1}");
            });
        }

        private void NextClicked()
        {
            Pulse.ContextMarshaller.Marshal(View.Game, () =>
            {
                var page = GetCurrentPage();
                // Page 4 is treated as the last page; from page 2 Next sends page_2_3.
                if (page == 4)
                    return;
                View.Page.SendEvent($"page_{page}_{page + 1}");
            });
        }

        private int GetCurrentPage()
        {
            var state = View.Page.StateMachine.GetFirstActiveState(st => st.Id.StartsWith("page"));
            // Only the last character of the state id is parsed, so an id ending in 3 yields page
            // 3.
            var page = Convert.ToInt32(state.Id.Last().ToString());
            return page;
        }

        private void CloseClicked()
        { 
            Operation.Complete(VoidType.Value);
        }
    }
}
