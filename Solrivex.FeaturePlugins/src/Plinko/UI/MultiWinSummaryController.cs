/*
 * Drives the multi-win summary popup. It shows how many drops a ball-drop response holds and the
 * total prize, reports the popup's display, close and collect to client events, and completes its
 * operation on either button. Setup must run before OnInitialize, because OnInitialize
 * dereferences the stored response and would throw if it were still null.
 */
using System;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;
using Solrivex.Network.Api.Plinko.Dto;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class MultiWinSummaryController : OperationControllerBase<MultiWinSummaryOperation, MultiWinSummaryView>
    {
        private readonly IPlinkoClientEvents _plinkoClientEvents;
        private PlinkoDropBallDTO _dropResponse;

        public MultiWinSummaryController(MultiWinSummaryView view, MultiWinSummaryOperation operation, IPlinkoClientEvents plinkoClientEvents)
            : base(view, operation)
        {
            _plinkoClientEvents = plinkoClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Reports Displayed as soon as the popup initializes, before any button can be
            // pressed.
            _plinkoClientEvents.Popup(PlinkoPopup.MultiWinSummary, PlinkoPopupValue.Displayed);

            // Each handler is passed with both its add and remove lambdas for the view event.
            SetupActionEventHandler(
                act => View.collectBtnClicked += act,
                act => View.collectBtnClicked -= act,
                CollectClicked);

            SetupActionEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                CloseClicked);

            // The drop count is the number of entries in BucketIndexes, so three indexes display
            // as 3.
            View.DropsTxt.Text = NumberFormatter.Format(_dropResponse.BucketIndexes.Count, 2);
            // RewardAmount is nullable. GetValueOrDefault shows 0 when the response carries no
            // amount.
            View.PrizeTxt.Text = NumberFormatter.Format(_dropResponse.RewardAmount.GetValueOrDefault(), 2);
        }

        public void Setup(PlinkoDropBallDTO dropResponse)
        {
            _dropResponse = dropResponse;
        }

        /// <summary>
        /// Close and collect both complete the operation with VoidType.Value. They differ only in
        /// the event reported, Closed here and Collected below.
        /// </summary>
        private void CloseClicked()
        {
            _plinkoClientEvents.Popup(PlinkoPopup.MultiWinSummary, PlinkoPopupValue.Closed);
            Operation.Complete(VoidType.Value);
        }

        private void CollectClicked()
        {
            _plinkoClientEvents.Popup(PlinkoPopup.MultiWinSummary, PlinkoPopupValue.Collected);
            Operation.Complete(VoidType.Value);
        }
    }
}
