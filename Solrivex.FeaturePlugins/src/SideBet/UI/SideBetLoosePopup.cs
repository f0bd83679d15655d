/*
 * Implements the side bet loose popup as an operation, a controller and a view. Closing by button
 * or back key plays the hide mode, waits 500 ms and then completes the operation. The controller
 * reports Displayed when it starts and Closed when it stops, tagged with the active machine id.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.SideBet.BaseViews;
using Solrivex.FeaturePlugins.SideBet.ClientEvents;
using MetroLog;
using Pulse;
using Pulse.Scene;
using System;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.SideBet.UI
{
    [Solrivex.Features.Common.ExecutionWrappers.SuspendGame(true)]
    public class SideBetLoosePopupOperation : PopupOperation<SideBetLoosePopupController, SideBetLoosePopupView, VoidType>
    {
        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        public SideBetLoosePopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // The back key goes through the same close path and returns true to mark the key as
            // handled. The returned task is not awaited.
            Controller.CloseClicked();
            return true;
        }
    }

    public class SideBetLoosePopupController : OperationControllerBase<SideBetLoosePopupOperation, SideBetLoosePopupView>
    {
        private readonly ISideBetClientEvents _clientEvents;
        private readonly IAppState _appState;

        /// <summary>
        /// Set before the wait in CloseClicked, so clicks during the 500 ms hide do not hide or
        /// complete a second time.
        /// </summary>
        private bool _willBeCompleted = false;

        public SideBetLoosePopupController(
            SideBetLoosePopupView view,
            SideBetLoosePopupOperation operation,
            ISideBetClientEvents clientEvents,
            IAppState appState) :
            base(view, operation)
        {
            _clientEvents = clientEvents;
            _appState = appState;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The add/remove pair lets the base controller detach the handler when the controller
            // goes away.
            SetupEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                CloseClicked);

            // The view's mode changes drive the popup's show and hide instead of the operation's
            // automatic animation and fog.
            View.Modes_show();
        }

        public async Task CloseClicked()
        {
            if (!Operation.IsCompleted && !_willBeCompleted)
            {
                _willBeCompleted = true;
                View.Modes_hide();
                // With ConfigureAwait(false), Complete may run off the original synchronization
                // context.
                await GameTimer.Wait(500).ConfigureAwait(false);
                Operation.Complete(VoidType.Value);
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
            // A null active machine yields "machine_id:" with nothing after it, because
            // concatenating null adds an empty string.
            _clientEvents.PopupEvent(SideBetPopupName.LoosePopup, SideBetPopupEventValue.Displayed, "machine_id:" + _appState.ActiveMachine?.Id);
        }

        protected override void OnStop()
        {
            base.OnStop();
            _clientEvents.PopupEvent(SideBetPopupName.LoosePopup, SideBetPopupEventValue.Closed, "machine_id:" + _appState.ActiveMachine?.Id);
        }
    }

    public class SideBetLoosePopupView : SideBetPopupsFailedPopupViewBase
    {
        public SideBetLoosePopupView(Node root) : base(root)
        {
        }
    }
}
