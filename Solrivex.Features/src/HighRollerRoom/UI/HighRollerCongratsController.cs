/*
 * Runs the high-roller room congratulations popup. It reports show and close client events around
 * the popup's lifetime and ends its operation when either of its two buttons is pressed.
 * OnInitialize wires each view button through SetupEventHandler, which receives both a subscribe
 * and an unsubscribe lambda. The OK handler asks the flow coordinator to start a one-action flow
 * before completing, while the close handler only completes.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.HighRollerRoom.ClientEvents;
using JetBrains.Annotations;
using ViewType = Solrivex.Features.HighRollerRoom.UI.HighRollerCongratsView;
using OperationType = Solrivex.Features.HighRollerRoom.UI.HighRollerCongratsOperation;

namespace Solrivex.Features.HighRollerRoom.UI
{
    [UsedImplicitly]
    public class HighRollerCongratsController : OperationControllerBase<OperationType, ViewType>
    {
        private readonly IHighRollerClientEvents _highRollerRoomClientEvents;
        private readonly IFlowCoordinator _flowCoordinator;

        public HighRollerCongratsController(ViewType view,
                                           OperationType operation,
                                           IHighRollerClientEvents highRollerRoomClientEvents,
                                           IFlowCoordinator flowCoordinator)
            : base(view, operation)
        {
            _highRollerRoomClientEvents = highRollerRoomClientEvents;
            _flowCoordinator = flowCoordinator;
        }

        /// <summary>
        /// The show event is logged first; OK opens the room and close only dismisses.
        /// </summary>
        protected override void OnInitialize()
        {
            _highRollerRoomClientEvents.CongratsEvent(HighRollerClientEventValue.Show);
            
            base.OnInitialize();

            // The add and remove lambdas are passed as a pair, so the same handler delegate is
            // used for attaching and detaching.
            SetupEventHandler(
                act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act,
                CollectClicked);

            SetupEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                CloseClicked);
        }

        /// <summary>
        /// The room flow is started rather than awaited, so the popup completes right away.
        /// </summary>
        private async Task CollectClicked()
        {
            // The flow description and its single action use the same id string.
            _flowCoordinator.StartFlow(new FlowDescription("open_high_roller_room_action", new[]
            {
                new FlowActionDescription("open_high_roller_room_action"),
            }));
            
            // Completion comes after StartFlow, so the room flow is already requested when the
            // operation ends.
            Operation.Complete(VoidType.Value);
        }

        private async Task CloseClicked()
        {
            // Ends the operation with VoidType.Value, since there is no result to report.
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// The close event is logged on stop for both buttons and the back key.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();

            // Runs after base.OnStop, so the close event is reported only once the base stop logic
            // has finished.
            _highRollerRoomClientEvents.CongratsEvent(HighRollerClientEventValue.Close);
        }
    }
}
