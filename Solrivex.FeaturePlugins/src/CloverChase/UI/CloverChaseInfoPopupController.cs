/*
 * Controls the info popup. It logs Displayed on initialize and routes both the close and back
 * buttons to CloseClicked, which logs Closed and completes the operation. On each view update it
 * checks the operation's cancellation token. A cancelled token completes the popup without logging
 * Closed.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CloverChase.ClientEvents;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class CloverChaseInfoPopupController : OperationControllerBase<CloverChaseInfoPopupOperation, CloverChaseInfoPopupView>
    {
        private readonly ICloverChaseClientEvents _cloverChaseClientEvents;

        public CloverChaseInfoPopupController(CloverChaseInfoPopupView view, CloverChaseInfoPopupOperation operation, ICloverChaseClientEvents cloverChaseClientEvents) : base(view, operation)
        {
            _cloverChaseClientEvents = cloverChaseClientEvents;
        }

        protected override void OnInitialize()
        {
            _cloverChaseClientEvents.InfoPopup(CloverInfoEventValue.Displayed);
            base.OnInitialize();
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            SetupEventHandler(act => View.backBtnClicked += act, act => View.backBtnClicked -= act, CloseClicked);
            SetupActionEventHandler(act => View.OnUpdate += act, act => View.OnUpdate -= act, OnUpdate);
        }

        private void OnUpdate()
        {
            // This is polled every frame because the token carries no registered callback here.
            if (Operation.CancellationToken.IsCancellationRequested)
            {
                Operation.Complete(VoidType.Value);
            }
        }

        private async Task CloseClicked()
        {
            _cloverChaseClientEvents.InfoPopup(CloverInfoEventValue.Closed);
            Operation.Complete(VoidType.Value);
        }
    }
}
