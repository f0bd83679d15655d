/*
 * Drives the high roller welcome popup. It reports show and close client events, tells the high
 * roller manager that the popup was shown, and completes the operation when the OK button is
 * clicked.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Features.HighRollerRoom.ClientEvents;
using Solrivex.Features.HighRollerRoom.Services;
using JetBrains.Annotations;
using ViewType = Solrivex.Features.HighRollerRoom.UI.HighRollerWelcomeView;
using OperationType = Solrivex.Features.HighRollerRoom.UI.HighRollerWelcomeOperation;

namespace Solrivex.Features.HighRollerRoom.UI
{
    [UsedImplicitly]
    public class HighRollerWelcomeController : OperationControllerBase<OperationType, ViewType>
    {
        private readonly IHighRollerClientEvents _highRollerRoomClientEvents;
        private readonly IHighRollerManager _highRollerManager;

        public HighRollerWelcomeController(ViewType view,
                                           OperationType operation,
                                           IHighRollerClientEvents highRollerRoomClientEvents,
                                           IHighRollerManager highRollerManager)
            : base(view, operation)
        {
            _highRollerRoomClientEvents = highRollerRoomClientEvents;
            _highRollerManager = highRollerManager;
        }

        protected override void OnInitialize()
        {
            // Sent before base initialization and before the OK handler is attached.
            _highRollerRoomClientEvents.WelcomeEvent(HighRollerClientEventValue.Show);

            base.OnInitialize();

            // Attach and detach delegates are both handed to the base class, so this code never
            // removes the handler itself.
            SetupEventHandler(
                act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act,
                CollectClicked);
        }

        protected override void OnStart()
        {
            base.OnStart();

            // Reported on start rather than on initialization.
            _highRollerManager.WelcomePopupShowed();
        }

        protected override void OnStop()
        {
            base.OnStop();

            // Sent from OnStop rather than from the OK handler, so the close event is not tied to
            // the OK button.
            _highRollerRoomClientEvents.WelcomeEvent(HighRollerClientEventValue.Close);
        }

        /// <summary>
        /// Has no await, so it runs synchronously; it completes the operation with the empty result
        /// value.
        /// </summary>
        private async Task CollectClicked()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
