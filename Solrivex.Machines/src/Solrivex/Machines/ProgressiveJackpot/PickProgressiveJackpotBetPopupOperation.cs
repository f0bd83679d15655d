/*
 * Wraps the pick-progressive-jackpot-bet popup as an operation. When the controller is created, it
 * receives the slot session passed to this operation. A back key press on an open popup reports a
 * Closed event for the pick-bet popup and completes the operation with no result.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.ProgressiveJackpot.ClientEvents;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.ProgressiveJackpot
{
    public class PickProgressiveJackpotBetPopupOperation : PopupOperation<
        PickProgressiveJackpotBetController,
        PickProgressiveJackpotBetView,
        VoidType>
    {
        private readonly SlotSession _slotSession;
        private readonly IProgressiveJackpotClientEvents _progressiveJackpotClientEvents;

        public PickProgressiveJackpotBetPopupOperation(SlotSession slotSession, IOperationContext context,
            IControllerFactory controllerFactory, IProgressiveJackpotClientEvents progressiveJackpotClientEvents)
            : base(context, controllerFactory)
        {
            _slotSession = slotSession;
            _progressiveJackpotClientEvents = progressiveJackpotClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            Controller.SlotSession = _slotSession;
        }

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                _progressiveJackpotClientEvents.PickBetPopup(JackpotBetPopupEventValue.Closed);
                Complete(VoidType.Value);
            }
            // Returns true whether or not the popup was still open. The guard ensures the Closed
            // event and completion happen at most once.
            return true;
        }
    }
}
